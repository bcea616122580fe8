/*
 * Serves Word the ribbon XML and routes each ribbon callback. Job buttons each build a new
 * ModifyDocument and call one method on it, so nothing is carried from one click to the next.
 * Check boxes read and write Settings.Default, with the control id as the key.
 */
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using ವ್ಯಾಕರಣ.Properties;
using Office = Microsoft.Office.Core;

namespace ವ್ಯಾಕರಣ
{
    /// <summary>
    /// The add-in's ribbon tab, described in Ribbon.xml. Each button's callback runs one job of
    /// ModifyDocument. A check box's id is the name of the setting it shows and sets.
    /// </summary>
    [ComVisible(true)]
    public class Ribbon : Office.IRibbonExtensibility
    {
        /// <summary>
        /// The ribbonID argument is ignored, so every ribbon gets the same XML. The resource name
        /// must match the embedded file. If it does not, GetManifestResourceStream returns null and
        /// the StreamReader constructor throws.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            using (StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("ವ್ಯಾಕರಣ.Ribbon.xml")))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Each callback discards its control argument. Because a fresh ModifyDocument is built per
        /// click, any state that job keeps lasts only for that one call.
        /// </summary>
        public void Sandisu(Office.IRibbonControl control) => new ModifyDocument().Sandisu();
        public void Vibhajisu(Office.IRibbonControl control) => new ModifyDocument().Vibhajisu();
        public void GroupAkshara(Office.IRibbonControl control) => new ModifyDocument().GroupAkshara();
        public void AddChandassu(Office.IRibbonControl control) => new ModifyDocument().AddChandassu();
        public void AddPrasa(Office.IRibbonControl control) => new ModifyDocument().AddPrasa();
        public void addMeruPrastara(Office.IRibbonControl control) => new ModifyDocument().addMeruPrastara();
        public void addVaidikaChandassu(Office.IRibbonControl control) => new ModifyDocument().addVaidikaChandassu();
        public void calculateUddhistaPratyaya(Office.IRibbonControl control) => new ModifyDocument().calculateUddhistaPratyaya();
        public void calculateUddhistaPratyaya1(Office.IRibbonControl control) => new ModifyDocument().calculateUddhistaPratyaya1();
        public void CleanVishleshane(Office.IRibbonControl control) => new ModifyDocument().CleanVishleshane();

        /// <summary>
        /// An id with no setting of that name makes the indexer throw
        /// SettingsPropertyNotFoundException. A check box added to Ribbon.xml therefore needs a
        /// matching bool property in Settings.
        /// </summary>
        public bool GetPressed(Office.IRibbonControl control)
        {
            return (bool)Settings.Default[control.Id];
        }

        /// <summary>
        /// Saving on every toggle persists the choice at once, so it survives a crash and is read
        /// by the next job run.
        /// </summary>
        public void OnCheck(Office.IRibbonControl control, bool pressed)
        {
            Settings.Default[control.Id] = pressed;
            Settings.Default.Save();
        }
    }
}
