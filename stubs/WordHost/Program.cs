// Stand-in for Word as the host of the add-in. It opens a UTF-8 text file as the document with
// all of its text selected, loads the add-in and its ribbon, presses the ribbon controls named on
// the command line in order, and prints the document.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Microsoft.Office.Core;
using ವ್ಯಾಕರಣ;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    class Program
    {
        class RibbonControl : IRibbonControl
        {
            public string Id { get; set; }
        }

        [STAThread]
        static void Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            string text = File.ReadAllText(args[0], Encoding.UTF8).Replace("\r\n", "\r").Replace('\n', '\r');
            Word.Application application = new Word.Application(text);
            IRibbonExtensibility ribbon = new ThisAddIn(application).CreateRibbonExtensibilityObject();
            XDocument customUI = XDocument.Parse(ribbon.GetCustomUI("Microsoft.Word.Document"));

            foreach (string id in args.Skip(1))
            {
                try
                {
                    XElement control = customUI.Descendants().Single(element => (string)element.Attribute("id") == id);
                    RibbonControl ribbonControl = new RibbonControl { Id = id };
                    // A check box is clicked to the opposite of what it shows.
                    if (control.Name.LocalName == "checkBox")
                        Call(ribbon, (string)control.Attribute("onAction"), ribbonControl, !(bool)Call(ribbon, (string)control.Attribute("getPressed"), ribbonControl));
                    else
                        Call(ribbon, (string)control.Attribute("onAction"), ribbonControl);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(id + ": " + ex.GetType().FullName + ": " + ex.Message.Replace("\r", " ").Replace("\n", " "));
                }
            }
            Console.Write(application.ActiveDocument.ToString().Replace('\r', '\n'));
        }

        static object Call(object ribbon, string callback, params object[] arguments)
        {
            try
            {
                return ribbon.GetType().GetMethod(callback).Invoke(ribbon, arguments);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
