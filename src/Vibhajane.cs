/*
 * Splits a Kannada word into a stem and a suffix by undoing sandhi. VibhajisidaPadagalu proposes a
 * split, rebuilds what each side would have been before joining, and accepts the first pair that
 * Sandhi.Sandhisu joins back into exactly the input word. It first tries a direct split for a few
 * case suffixes reported by Pada. Otherwise it scans the aksharas from Pada.AksharadaGunagalu for
 * the first place where a join looks possible, then moves the boundary right one akshara per pass,
 * trying its reverse rules in a fixed order at each boundary. The result is the stem and suffix
 * separated by one space, or the input unchanged when no split rebuilds it; a trailing space on
 * the input is kept after the suffix.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ವ್ಯಾಕರಣ
{     
    /// <summary>
    /// Holds read-only character tables and the splitting routine. The method only reads these
    /// tables, so one instance can serve repeated calls.
    /// </summary>
    public class Vibhajane
    {
        /// <summary>
        /// Twenty stops, four per articulation group with the nasals left out. Together with the
        /// two arrays below it forms the consonant test that guards the suffix voicing rule.
        /// </summary>
        private char[] VarghiyaVyanjanagalu = new char[] { 'ಕ', 'ಖ', 'ಗ', 'ಘ', 'ಚ', 'ಛ', 'ಜ', 'ಝ', 'ಟ', 'ಠ', 'ಡ', 'ಢ', 'ತ', 'ಥ', 'ದ', 'ಧ', 'ಪ', 'ಫ', 'ಬ', 'ಭ' };
        /// <summary>
        /// Consonants outside the five stop groups; used only in that same consonant test.
        /// </summary>
        private char[] AvarghiyaVyanjanagalu = new char[] { 'ಯ', 'ರ', 'ಲ', 'ವ', 'ಶ', 'ಷ', 'ಸ', 'ಹ', 'ಳ', 'ಱ', 'ೞ' };
        /// <summary>
        /// The five nasals, one per group. Besides the consonant test, they drive the
        /// nasal-conjunct rule, which maps each one back to the unvoiced stop of its group.
        /// </summary>
        private char[] AnuNasikagalu = new char[] { 'ಙ', 'ಞ', 'ಣ', 'ನ', 'ಮ' };
        private char[] PratamaVyanjanakshara = new char[] { 'ಕ', 'ಚ', 'ಟ', 'ತ', 'ಪ' };
        /// <summary>
        /// Maps an independent vowel to the sign that writes it after a consonant. The method
        /// appends SwaraMap values for ಇ, ಉ, ಋ and ಎ so that a rebuilt stem ends in that vowel.
        /// </summary>
        private Dictionary<char, char> SwaraMap = new Dictionary<char, char>()
        {
            { 'ಅ', 'ಅ' },  // Short 'a' remains 'a'
            { 'ಆ', 'ಾ' },  // Long 'aa' to vowel sign
            { 'ಇ', 'ಿ' },  // Short 'i' to vowel sign
            { 'ಈ', 'ೀ' },  // Long 'ii' to vowel sign
            { 'ಉ', 'ು' },  // Short 'u' to vowel sign
            { 'ಊ', 'ೂ' },  // Long 'uu' to vowel sign
            { 'ಋ', 'ೃ' },  // Vocalic 'r' to vowel sign
            { 'ೠ', 'ೄ' },  // Long vocalic 'r' to vowel sign
            { 'ಎ', 'ೆ' },  // Short 'e' to vowel sign
            { 'ಏ', 'ೇ' },  // Long 'ee' to vowel sign
            { 'ಐ', 'ೈ' },  // Diphthong 'ai' to vowel sign
            { 'ಒ', 'ೊ' },  // Short 'o' to vowel sign
            { 'ಓ', 'ೋ' },  // Long 'oo' to vowel sign
            { 'ಔ', 'ೌ' },  // Diphthong 'au' to vowel sign
            { '\0', '\0' }  // Fallback (shouldn't normally happen)
        };

        private enum SandhiVidha
        {
            None = 0,
            LopaSandhi = 1,
            YaKarAgamaSandhi = 2,
            VaKarAgamaSandhi = 3,
            SavarnaDheergaSandhi = 4,
            GunaSandhi = 5,
            VriddiSandhi = 6,
            YanSandhi = 7,
            AdeshaSandhi = 8,
            JashthvaSandhi = 9,
            SchutvaSandhi = 10,
            AnuNasikaSandhi = 11,
        }

        /// <summary>
        /// Only kannada is used, in the fast path; its Description text matches the literal Kannada
        /// that later rules compare against selectedLanguage.
        /// </summary>
        private enum enumPadadaMoola
        {
            [Description("Kannada")]
            kannada = 0,
            [Description("Sanskrit")]
            Sanskrit = 1
        }

        public Vibhajane()
        {
        }

        /// <summary>
        /// Returns stem, one space and suffix for the first split that Sandhisu rebuilds into the
        /// trimmed word, otherwise the argument as passed. origin is the language label given to
        /// most Sandhisu calls, and the Kannada-only rules compare it against the literal Kannada.
        /// When ClarifywithUser is true, a modal dialog's choice replaces it. Control moves by
        /// labels: CheckAgainIfThereAreMorePratyayas starts a pass, HavuDorekithu receives a match
        /// or the end of the search, and GetOut decides whether another pass runs.
        /// </summary>
        public string VibhajisidaPadagalu(string vibhajisabekadaPada, string origin, bool ClarifywithUser)
        {
            int index = 0;
            // Assigned before the trim, so a word that cannot be split comes back with its
            // trailing space intact.
            string result = vibhajisabekadaPada;
            string moolaPadada = "";
            string Pratyaya = "";
            string Ottudada_Pada = "";
            string biditadada = "";
            string suchipathaSolution;
            bool SolvedIt = false;
            bool OttuGunadaPada = false;
            bool HasMoola_Aksharadadiyali_SandhikanthayeHachu = false;
            bool HasTrailingSpace = false;

            string found_Suchipata = "";

            // EndsWith tests for one space, but Trim strips all whitespace at both ends. The flag
            // puts back a single space after the suffix when a split is returned.
            if (vibhajisabekadaPada.EndsWith(" "))
            {
                HasTrailingSpace = true;
                vibhajisabekadaPada = vibhajisabekadaPada.Trim();
            }

            // Akshara list of the trimmed word. Every boundary below is a count into this list,
            // and both halves are rebuilt by concatenating Samyuktakshara strings, so the
            // Substring offsets later are char counts of those strings.
            List<Akshara> daPadadaMaala = Pada.AksharadaGunagalu(vibhajisabekadaPada);

            Akshara currAkshara = null;
            Akshara nextAkshara = null;

            // Sandhisu on this instance acts as the judge: a candidate counts only when joining
            // its two halves gives back the trimmed word char for char.
            Sandhi Sandhis = new Sandhi();

            // Only p.Pratyaya, the suffix Pada recognises, and p.KaalaMatre are read from this
            // object.
            Pada p = new Pada(vibhajisabekadaPada);

            // Fast path for four case suffixes. The last two aksharas are taken as glide plus
            // suffix and the stem is everything before them; it never prompts and always labels
            // the join as Kannada.
            if (new string[] { "ಅನ್ನು", "ಇಂದ", "ಇಗೆ", "ಅಲ್ಲಿ" }.Contains(p.Pratyaya))
            {
                // The fast path uses this enum description rather than origin, so the user's
                // language choice does not affect it.
                string detectedLanguage = enumPadadaMoola.kannada.GetDescription();

                Pratyaya = p.Pratyaya;

                // With n aksharas, indices 0 to n-3 go to the stem and the last two go to
                // Ottudada_Pada. For n below 3 the stem stays empty.
                for (int i = 0; i < daPadadaMaala.Count; i++)
                {
                    currAkshara = daPadadaMaala[i];
                    if (i < daPadadaMaala.Count - 2)
                    {
                        index = i;
                        moolaPadada += currAkshara.Samyuktakshara;
                    }
                    else
                        Ottudada_Pada += currAkshara.Samyuktakshara;
                }

                // Only a ಯ or ವ start is tried. The stem is joined with p.Pratyaya, not with the
                // two aksharas, so a match means the join itself produced the glide.
                if (Ottudada_Pada.StartsWith("ಯ") || Ottudada_Pada.StartsWith("ವ"))
                {
                    // Fast-path join of the stem and the recognised suffix under the Kannada
                    // label.
                    suchipathaSolution = Sandhis.Sandhisu(moolaPadada, Pratyaya, detectedLanguage, false,
                        true);
                    if (suchipathaSolution == vibhajisabekadaPada)
                    {
                        SolvedIt = true;
                    }
                }
                // SolvedIt stays false when the glide test fails, so the word goes on to the
                // general search below.
                if (SolvedIt)
                {
                    if (HasTrailingSpace)
                    {
                        Pratyaya += " ";
                    }

                    // Stem and suffix are separated by exactly one space.
                    result = moolaPadada + " " + Pratyaya;
                    return result;
                }
            }

            // Praamaanikate holds stem aksharas and prayatna the rest, in word order. Together
            // they always cover the whole list, which lets each pass rebuild both strings from
            // daPadadaMaala by count alone.
            List<Akshara> Praamaanikate = new List<Akshara>();

            List<Akshara> prayatna = new List<Akshara>();

            // Finds the first akshara where a join may lie. The flag is never reset inside the
            // loop, so every akshara before the first candidate goes to Praamaanikate, and the
            // candidate and all later ones go to prayatna. Example: with four aksharas and the
            // first candidate at index 1, Praamaanikate holds [0], prayatna holds [1, 2], and the
            // add below makes it [1, 2, 3].
            for (int i = 0; i < daPadadaMaala.Count - 1; i++)
            {
                currAkshara = daPadadaMaala[i];
                nextAkshara = daPadadaMaala[i + 1];

                //DheergaSwara Karaniya Paripalane ಆ, ಈ, ಊ, ಏ, ಐ, ಓ, ಔ,~  ೠ, ಋ
                if (currAkshara.IsDheergaSwara || currAkshara.Matre == '_')
                {
                    // A long vowel or halant followed by a conjunct counts as a candidate in two
                    // cases: the conjunct's base is ರ, or the akshara after it is not
                    // itself a conjunct.
                    if (nextAkshara.HasOttakshara && i < daPadadaMaala.Count - 2)
                    {
                        var aksharaAfterNext = daPadadaMaala[i + 2];
                        if (nextAkshara.VarnaMaale == 'ರ')
                        {
                            HasMoola_Aksharadadiyali_SandhikanthayeHachu = true;
                        }

                        else if (!aksharaAfterNext.HasOttakshara)
                        {
                            HasMoola_Aksharadadiyali_SandhikanthayeHachu = true;
                        }
                    }
                    else
                    {
                        HasMoola_Aksharadadiyali_SandhikanthayeHachu = true;
                    }
                }

                if (HasMoola_Aksharadadiyali_SandhikanthayeHachu)
                {
                    prayatna.Add(currAkshara);
                }
                else
                    Praamaanikate.Add(currAkshara);
            }

            // The loop stops one short of the end, so the last akshara is added here. With fewer
            // than two aksharas the loop never runs and this adds null, but the flag is still
            // false and the method returns just below.
            prayatna.Add(nextAkshara);

            // No akshara passed the candidate test, so the word is returned as given.
            if (!HasMoola_Aksharadadiyali_SandhikanthayeHachu)
                return result;


            moolaPadada = "";
            Pratyaya = "";
            Ottudada_Pada = "";


            // If the first akshara was itself the candidate, it moves to the stem so every attempt
            // has a non-empty stem. A candidate implies at least two aksharas, so prayatna still
            // holds at least one.
            if (Praamaanikate.Count == 0)
            {
                currAkshara = prayatna.First();
                Praamaanikate.Add(currAkshara);

                prayatna.RemoveAt(0);
            }

            index = Praamaanikate.Count;

            int moolaPadadaKaala = 0;
            int PratyayaKaala = 0;

            // Every language test and most Sandhisu calls below use selectedLanguage. The
            // voiced-conjunct rule is the exception and always passes Sanskrit.
            string selectedLanguage = origin;

            // Without clarification the search starts at once, through the count check at GetOut.
            if (!ClarifywithUser)
                goto GetOut;

            // The dialog's selectedLanguage is read after ShowDialog returns, and it replaces
            // origin for every pass.
            FormsControls.AydaBashe aydaBhashe = new FormsControls.AydaBashe();
            aydaBhashe.ShowDialog();

            selectedLanguage = aydaBhashe.selectedLanguage;

            aydaBhashe.Close();

            // Jumping to GetOut rather than falling into the label below makes the first pass go
            // through the same prayatna count test as every later one.
            goto GetOut;

            // Start of one pass, with the boundary after Praamaanikate.Count aksharas. Each rule
            // builds biditadada (proposed stem) and Ottudada_Pada (proposed suffix), asks Sandhisu
            // to join them, and jumps to HavuDorekithu on an exact match. If no rule matches, the
            // boundary moves one akshara right at the end of the pass.
            CheckAgainIfThereAreMorePratyayas:

            moolaPadada = "";

            Pratyaya = "";
            PratyayaKaala = 0;
            moolaPadadaKaala = 0;

            // Rebuilds both strings: the first Praamaanikate.Count aksharas form moolaPadada and
            // the rest form Pratyaya. Because Praamaanikate is always a prefix of the word, the
            // count alone decides the split.
            for (int i = 0; i < daPadadaMaala.Count; i++)
            {
                currAkshara = daPadadaMaala[i];

                if (i < Praamaanikate.Count)
                {
                    moolaPadada += currAkshara.Samyuktakshara;
                    moolaPadadaKaala += currAkshara.Kaala;
                }

                else
                {
                    Pratyaya += currAkshara.Samyuktakshara;
                    PratyayaKaala += currAkshara.Kaala;
                }

            }

            // currAkshara is the last stem akshara and nextAkshara the first suffix akshara; every
            // rule below tests this pair.
            currAkshara = Praamaanikate.Last();
            nextAkshara = prayatna.First();


            // The two sets share no vowel, so for a given stem vowel at most one of the two glide
            // tests can hold.
            char[] mahaswaragalu = new char[] { 'ಆ', 'ಇ', 'ಈ', 'ಎ', 'ಏ', 'ಐ' };

            char[] laghuswaragalu = new char[] { 'ಅ', 'ಉ', 'ಊ', 'ಋ', 'ಓ' };

            // Kannada glide insertion: ವ after a stem ending in ಅ, ಉ, ಊ, ಋ or ಓ, or ಯ
            // after ಆ, ಇ, ಈ, ಎ, ಏ or ಐ.
            if ((nextAkshara.VarnaMaale == 'ವ' && laghuswaragalu.Contains(currAkshara.MoolaSwara) &&
                selectedLanguage == "Kannada") ||
                (nextAkshara.VarnaMaale == 'ಯ' && mahaswaragalu.Contains(currAkshara.MoolaSwara) &&
                selectedLanguage == "Kannada"))
            {


                // The whole glide akshara is cut from the front of Pratyaya and its vowel becomes
                // the first letter of the suffix; the stem is left unchanged. Example: Pratyaya
                // ಯಲ್ಲಿ with a glide akshara ಯ whose vowel is ಅ gives the suffix ಅಲ್ಲಿ.
                found_Suchipata = nextAkshara.Samyuktakshara;

                Ottudada_Pada = nextAkshara.MoolaSwara + Pratyaya.Substring(found_Suchipata.Length);

                suchipathaSolution = Sandhis.Sandhisu(moolaPadada, Ottudada_Pada, selectedLanguage,
                false, true);

                if (suchipathaSolution == vibhajisabekadaPada)
                {
                    SolvedIt = true;
                    Pratyaya = Ottudada_Pada;
                    goto HavuDorekithu;
                }

            }

            // Voiced unaspirated stops, one per group. The rules below map each one back to the
            // unvoiced stop of its group.
            char[] varghiyaRandu = new char[] { 'ಗ', 'ಜ', 'ಡ', 'ದ', 'ಬ' };

            // Voicing reversal at the boundary: a voiced stop opening the suffix is retried as its
            // unvoiced partner, after a stem whose last akshara has a consonant base.
            if (VarghiyaVyanjanagalu.Contains(currAkshara.VarnaMaale) ||
                AvarghiyaVyanjanagalu.Contains(currAkshara.VarnaMaale) ||
                AnuNasikagalu.Contains(currAkshara.VarnaMaale))
            {
                if (varghiyaRandu.Contains(nextAkshara.VarnaMaale))
                {
                    // The rule applies only after the vowel ಎ or ಐ, the consonant ಳ or ಸ, an
                    // anusvara, or a conjunct.
                    if (currAkshara.IsAnuswara || currAkshara.HasOttakshara ||
                        currAkshara.MoolaSwara == 'ಎ' ||
                        currAkshara.MoolaSwara == 'ಐ' ||
                        currAkshara.VarnaMaale == 'ಳ' ||
                        currAkshara.VarnaMaale == 'ಸ')
                    {
                        // Every varghiyaRandu letter is a key here, so the lookup cannot miss once
                        // the test above has passed.
                        Dictionary<char, char> Compatible = new Dictionary<char, char>()
                            { { 'ಗ', 'ಕ' }, { 'ಜ', 'ಚ' }, { 'ಡ', 'ಟ' }, { 'ದ', 'ತ' }, { 'ಬ', 'ಪ' }, { '\0', '\0' } };

                        // Only the base consonant is replaced, because Substring(1) keeps the
                        // vowel sign and everything after it. Example: Pratyaya ಗೆ becomes ಕೆ, and
                        // ದಿ becomes ತಿ.
                        found_Suchipata = nextAkshara.VarnaMaale.ToString();
                        
                        Ottudada_Pada = Compatible[nextAkshara.VarnaMaale].ToString() + Pratyaya.Substring(found_Suchipata.Length);


                        // The nasal that replaces the anusvara depends only on the stem akshara's
                        // base: ಮ gives ನ್, and any other base gives ಣ್.
                        if (currAkshara.IsAnuswara)
                        {

                            // The trailing anusvara char is dropped and a nasal plus virama is
                            // appended in its place.
                            if (currAkshara.VarnaMaale == 'ಮ')
                            {
                                biditadada = moolaPadada.Substring(0, moolaPadada.Length - 1) + 'ನ'+'್';
                            }
                            else
                            {
                                biditadada = moolaPadada.Substring(0, moolaPadada.Length - 1) + 'ಣ' + '್';
                            }

                        }
                        else
                        {
                            // Without an anusvara the stem is offered unchanged, and only the
                            // suffix's first consonant is unvoiced.
                            biditadada = moolaPadada;
                        }

                        suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
               false, true);
                        if (suchipathaSolution == vibhajisabekadaPada)
                        {
                            SolvedIt = true;
                            Pratyaya = Ottudada_Pada;
                            moolaPadada = biditadada;
                            goto HavuDorekithu;
                        }
                    }
                }
            }

            if (nextAkshara.IsDheergaSwara)
            {
                // Vriddhi reversal for ಐ and ಔ. It needs at least one more
                // akshara after nextAkshara.
                if ((nextAkshara.MoolaSwara == 'ಐ' || nextAkshara.MoolaSwara == 'ಔ') && prayatna.Count > 1)
                {
                    if (nextAkshara.MoolaSwara == 'ಐ' && prayatna.Count > 1 )
                    {
                        // The next akshara minus its final char (the vowel sign) is appended to
                        // the stem, so the stem ends in that consonant with its inherent vowel. An
                        // independent vowel then takes the sign's place at the head of the suffix.
                        found_Suchipata = nextAkshara.Samyuktakshara;
                        biditadada = moolaPadada + found_Suchipata.Substring(0, found_Suchipata.Length - 1);

                        // prayatna[1] is the akshara after nextAkshara, and it exists because of
                        // the count test above. If it is a conjunct, ಐ is kept; otherwise ಏ is
                        // tried.
                        if (prayatna[1].HasOttakshara)
                        {
                            Ottudada_Pada = 'ಐ' + Pratyaya.Substring(found_Suchipata.Length,
                                Pratyaya.Length - found_Suchipata.Length);
                        }

                        else
                        {
                            Ottudada_Pada = 'ಏ' + Pratyaya.Substring(found_Suchipata.Length,
                                Pratyaya.Length - found_Suchipata.Length);
                        }
                    }

                    else if (nextAkshara.MoolaSwara == 'ಔ' && prayatna.Count > 1)
                    {
                        found_Suchipata = nextAkshara.Samyuktakshara;
                        biditadada = moolaPadada + found_Suchipata.Substring(0, found_Suchipata.Length - 1);


                        // For ಔ, ಔ is kept when the following akshara is a conjunct or when
                        // prayatna holds more than two aksharas. ಓ is tried only when exactly one
                        // plain akshara follows.
                        if (prayatna[1].HasOttakshara || (prayatna.Count - 1) > 1)
                        {
                            Ottudada_Pada = 'ಔ' + Pratyaya.Substring(found_Suchipata.Length,
                           Pratyaya.Length - found_Suchipata.Length);
                        }

                        else
                        {
                            Ottudada_Pada = 'ಓ' + Pratyaya.Substring(found_Suchipata.Length,
                                Pratyaya.Length - found_Suchipata.Length);
                        }
                    }

                    // One join serves both branches; the outer test ensures that one of them has
                    // filled biditadada and Ottudada_Pada.
                    suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage, false,
                        true);
                    if (suchipathaSolution == vibhajisabekadaPada)
                    {
                        SolvedIt = true;
                        Pratyaya = Ottudada_Pada;
                        moolaPadada = biditadada;
                        goto HavuDorekithu;
                    }
                }
            }

            char[] Ca_Vargiya = new char[] { 'ಚ', 'ಛ', 'ಜ', 'ಝ', 'ಞ' };

            // Reverses palatalisation: a palatal, or ಶ, carrying a conjunct.
            if (Ca_Vargiya.Contains(nextAkshara.VarnaMaale) && nextAkshara.HasOttakshara ||
                nextAkshara.VarnaMaale == 'ಶ' && nextAkshara.HasOttakshara)
            {
                found_Suchipata = nextAkshara.Samyuktakshara;

                // All chars of the conjunct after its first letter: the virama, the subjoined
                // letters and any vowel sign.
                char[] OttugunaKanti = found_Suchipata.Substring(1).ToCharArray();

                // The conjunct must double its own first letter or carry ಶ or a palatal. Example:
                // for ಜ್ಜನ the tail ್ಜ contains ಜ.
                if (OttugunaKanti.Contains(found_Suchipata[0]) ||
                    OttugunaKanti.Contains('ಶ') ||
                    OttugunaKanti.Contains('ಚ') ||
                    OttugunaKanti.Contains('ಛ') ||
                    OttugunaKanti.Contains('ಜ') ||
                    OttugunaKanti.Contains('ಝ') ||
                    OttugunaKanti.Contains('ಞ'))
                {

                    // A palatal first letter is traced back to ತ್, and ಶ to ಸ್. Example: for
                    // Pratyaya ಜ್ಜನ the stem gains ತ್ and the suffix becomes ಜನ.
                    if (Ca_Vargiya.Contains(found_Suchipata[0]))
                    {
                        biditadada = moolaPadada + 'ತ'+'್';
                    }
                    else
                    {
                        biditadada = moolaPadada + 'ಸ'+'್';
                    }

                    // Substring(2) drops the conjunct's first letter and its virama, so the
                    // subjoined letter starts the suffix.
                    Ottudada_Pada = Pratyaya.Substring(2, Pratyaya.Length - 2);

                    // A suffix of one char is not tried.
                    if (Ottudada_Pada.Length > 1)
                    {
                        suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                        false, true);
                        if (suchipathaSolution == vibhajisabekadaPada)
                        {
                            SolvedIt = true;
                            Pratyaya = Ottudada_Pada;
                            moolaPadada = biditadada;
                            goto HavuDorekithu;
                        }

                    }

                }

            }

            // Cleared only when the stem's last akshara has a ರ in its conjunct. That sends
            // control past both this rule's join and the voiced-conjunct rule.
            bool directResult = true;

            // Voicing reversal inside the stem. The last stem akshara, a voiced stop with a long
            // vowel or an anusvara, is reread as an unvoiced consonant with virama, followed by a
            // vowel-initial suffix. The rule needs at least two stem aksharas.
            if (varghiyaRandu.Contains(currAkshara.VarnaMaale))
            {
                if (currAkshara.IsDheergaSwara || currAkshara.IsAnuswara)
                {
                    if (Praamaanikate.Count > 1)
                    {
                        Dictionary<char, char> Compatible = new Dictionary<char, char>()
                        { { 'ಗ', 'ಕ' }, { 'ಜ', 'ಚ' }, { 'ಡ', 'ಟ' }, { 'ದ', 'ತ' }, { 'ಬ', 'ಪ' }, { '\0', '\0' } };

                        if (currAkshara.HasOttakshara && currAkshara.Ottakshara.IndexOf('ರ') >= 0)
                        {
                            directResult = false;
                        }

                        if (!directResult)
                            goto HandleIndividualLetters;

                        // Example: with stem ವಾಗೀ and Pratyaya ಶ, the akshara ಗೀ is cut off. The
                        // stem becomes ವಾಕ್ and the suffix becomes ಈ plus ಶ.
                        found_Suchipata = currAkshara.Samyuktakshara;

                        string OttudadaPatthi = moolaPadada.Substring(0, moolaPadada.Length - found_Suchipata.Length);


                        biditadada = OttudadaPatthi + Compatible[currAkshara.VarnaMaale]+'್';
                        if (currAkshara.IsAnuswara)
                        {
                            Ottudada_Pada = currAkshara.MoolaSwara.ToString() + 'ಂ' + Pratyaya;
                        }

                        else if (currAkshara.HasOttakshara)
                        {
                            // For a conjunct, its first letter and virama are dropped and the rest
                            // heads the suffix. If that rest starts with ಯ, the suffix is just
                            // Pratyaya.
                            Ottudada_Pada = found_Suchipata.Substring(2, found_Suchipata.Length - 2) + Pratyaya;
                            if (Ottudada_Pada.StartsWith("ಯ"))
                            {
                                Ottudada_Pada = Pratyaya;
                            }
                        }

                        else
                        {
                            Ottudada_Pada = currAkshara.MoolaSwara.ToString() + Pratyaya;

                        }

                        suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                       false, true);
                        if (suchipathaSolution == vibhajisabekadaPada)
                        {
                            SolvedIt = true;
                            Pratyaya = Ottudada_Pada;
                            moolaPadada = biditadada;
                            goto HavuDorekithu;
                        }

                        // Whether or not this split matched, control skips the voiced-conjunct
                        // rule that follows.
                        goto HandleIndividualLetters;
                    }
                }

            }

            // Voicing reversal at a conjunct that opens the suffix: its voiced base becomes an
            // unvoiced consonant with virama ending the stem. The two-akshara clause lets a
            // one-akshara stem qualify.
            if (varghiyaRandu.Contains(nextAkshara.VarnaMaale) && nextAkshara.HasOttakshara && !currAkshara.IsAnuswara)
            {
                if (Praamaanikate.Count > 1 || daPadadaMaala.Count == 2)
                {
                    Dictionary<char, char> compatible = new Dictionary<char, char>()
                        { { 'ಗ', 'ಕ' }, { 'ಜ', 'ಚ' }, { 'ಡ', 'ಟ' }, { 'ದ', 'ತ' }, { 'ಬ', 'ಪ' }, { '\0', '\0' } };

                    biditadada = moolaPadada + compatible[nextAkshara.VarnaMaale]+'್';

                    if (nextAkshara.IsAnuswara)
                    {
                        found_Suchipata = nextAkshara.Samyuktakshara;
                        Ottudada_Pada = nextAkshara.MoolaSwara.ToString() + 'ಂ' +
                            Pratyaya.Substring(found_Suchipata.Length);
                    }

                    else if (nextAkshara.HasOttakshara)
                    {
                        // The base and its virama are cut from the suffix. Example: Pratyaya
                        // ದ್ಧರ್ಮ gives the stem plus ತ್ and the suffix ಧರ್ಮ.
                        found_Suchipata = nextAkshara.VarnaMaale.ToString()+'್';
                        Ottudada_Pada = Pratyaya.Substring(found_Suchipata.Length);
                    }

                    else
                    {
                        found_Suchipata = nextAkshara.Samyuktakshara;
                        Ottudada_Pada = nextAkshara.MoolaSwara.ToString() +
                            Pratyaya.Substring(found_Suchipata.Length);
                    }

                    // This join always passes Sanskrit, whatever selectedLanguage holds.
                    suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, "Sanskrit",
               false, true);
                    if (suchipathaSolution == vibhajisabekadaPada)
                    {
                        SolvedIt = true;
                        Pratyaya = Ottudada_Pada;
                        moolaPadada = biditadada;
                        goto HavuDorekithu;
                    }
                }
            }

        // Nasal reversal: a nasal conjunct opening the suffix is reread as the unvoiced stop of
        // the same group with virama ending the stem. It is tried only when the remaining suffix
        // starts with a nasal. Example: ನ್ಮಯ gives the stem plus ತ್ and the suffix ಮಯ.
        HandleIndividualLetters:

            if (AnuNasikagalu.Contains(nextAkshara.VarnaMaale) && nextAkshara.HasOttakshara)
            {
                // The keys are exactly the five nasals, so this lookup cannot miss after the
                // AnuNasikagalu test.
                Dictionary<char, char> compatible = new Dictionary<char, char>()
                        { { 'ಙ', 'ಕ' }, { 'ಞ', 'ಚ' }, { 'ಣ', 'ಟ' }, { 'ನ', 'ತ' }, { 'ಮ', 'ಪ' }, { '\0', '\0' } };

                biditadada = moolaPadada + compatible[nextAkshara.VarnaMaale]+'್';

                Ottudada_Pada = Pratyaya.Substring(2, Pratyaya.Length - 2);

                if (AnuNasikagalu.Contains(Ottudada_Pada[0]))
                {
                    suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
               false, true);
                    if (suchipathaSolution == vibhajisabekadaPada)
                    {
                        SolvedIt = true;
                        Pratyaya = Ottudada_Pada;
                        moolaPadada = biditadada;
                        goto HavuDorekithu;
                    }
                }
            }

            // Guna reversal: ಏ or ಓ becomes ಇ/ಈ or ಉ/ಊ after ಅ, and a ರ conjunct
            // after a, aa, i or ii becomes ಋ.
            if (nextAkshara.IsDheergaSwara && !nextAkshara.HasOttakshara && (nextAkshara.MoolaSwara == 'ಏ' ||
                nextAkshara.MoolaSwara == 'ಓ') ||
             nextAkshara.HasOttakshara && nextAkshara.VarnaMaale == 'ರ')
            {
                // The ರ case is checked first and jumps straight to the shared join, leaving the
                // stem unchanged. Example: stem ಮಹ with Pratyaya ರ್ಷಿ gives the suffix ಋಷಿ.
                if (nextAkshara.HasOttakshara && nextAkshara.VarnaMaale == 'ರ')
                {
                    if (nextAkshara.MoolaSwara == 'ಅ' || nextAkshara.MoolaSwara == 'ಆ' ||
                        nextAkshara.MoolaSwara == 'ಇ' || nextAkshara.MoolaSwara == 'ಈ')
                    {
                        biditadada = moolaPadada;
                        Ottudada_Pada = 'ಋ' + Pratyaya.Substring(2, Pratyaya.Length - 2);

                        goto AgeHodoNa;
                    }
                }

                // For ಏ, the base consonant with its inherent vowel moves to the stem, and ಈ (or
                // ಇಂ with an anusvara) replaces that akshara at the front of the suffix. Example:
                // stem ಗ with Pratyaya ಣೇಶ gives ಗಣ and ಈಶ.
                if (nextAkshara.MoolaSwara == 'ಏ')
                {
                    biditadada = moolaPadada + nextAkshara.VarnaMaale.ToString();
                    found_Suchipata = nextAkshara.Samyuktakshara;

                    if (nextAkshara.IsAnuswara)
                    {
                        Ottudada_Pada = "ಇಂ" + Pratyaya.Substring(found_Suchipata.Length,
                            Pratyaya.Length - found_Suchipata.Length);
                    }

                    else
                    {
                        Ottudada_Pada = 'ಈ' + Pratyaya.Substring(found_Suchipata.Length,
                            Pratyaya.Length - found_Suchipata.Length);
                    }

                }

                else if (nextAkshara.MoolaSwara == 'ಓ')
                {
                    biditadada = moolaPadada + nextAkshara.VarnaMaale.ToString();
                    found_Suchipata = nextAkshara.Samyuktakshara;


                    // For ಓ, the long ಊ is tried only when exactly one char remains after the ಓ
                    // akshara; otherwise ಉ is used.
                    if ((Pratyaya.Length - found_Suchipata.Length) == 1)
                    {
                        Ottudada_Pada = 'ಊ' + Pratyaya.Substring(found_Suchipata.Length,
                            Pratyaya.Length - found_Suchipata.Length);
                    }
                    else
                    {
                        Ottudada_Pada = 'ಉ' + Pratyaya.Substring(found_Suchipata.Length,
                            Pratyaya.Length - found_Suchipata.Length);
                    }
                }

            // Shared join for the guna cases. Afterwards control skips the next rule whether or
            // not this split matched.
            AgeHodoNa:

                suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
               false, true);
                if (suchipathaSolution == vibhajisabekadaPada)
                {
                    SolvedIt = true;
                    Pratyaya = Ottudada_Pada;
                    moolaPadada = biditadada;
                    goto HavuDorekithu;
                }

                goto PrakiyaYololupariharisi;
            }

            // Guna reversal inside the stem: the stem's own last akshara carries ಏ or ಓ, and a
            // plain, non-conjunct akshara other than ಯ or ವ opens the suffix. This rule is reached
            // only when the previous rule's test failed.
            if (currAkshara.IsDheergaSwara && !nextAkshara.IsDheergaSwara && !nextAkshara.HasOttakshara)
            {
                if (currAkshara.MoolaSwara == 'ಏ' || currAkshara.MoolaSwara == 'ಓ')
                {
                    if (nextAkshara.VarnaMaale != 'ಯ' && nextAkshara.VarnaMaale != 'ವ')
                    {
                        if (currAkshara.MoolaSwara == 'ಏ')
                        {
                            // Dropping the last char removes the vowel sign, leaving the consonant
                            // with its inherent vowel.
                            biditadada = moolaPadada.Substring(0, moolaPadada.Length - 1);

                            if (currAkshara.IsAnuswara)
                            {
                                Ottudada_Pada = "ಇಂ" + Pratyaya;
                            }
                            else
                            {
                                Ottudada_Pada = "ಈ"+Pratyaya;
                            }
                        }

                        else if (currAkshara.MoolaSwara == 'ಓ')
                        {
                            biditadada = moolaPadada.Substring(0, moolaPadada.Length - 1);

                            // As in the rule above, ಊ is used only for a one-char suffix.
                            if (Pratyaya.Length == 1)
                            {
                                Ottudada_Pada = "ಊ" + Pratyaya;
                            }
                            else
                            {
                                Ottudada_Pada = "ಉ" + Pratyaya;
                            }
                        }

                        suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
               false, true);
                        if (suchipathaSolution == vibhajisabekadaPada)
                        {
                            SolvedIt = true;
                            Pratyaya = Ottudada_Pada;
                            moolaPadada = biditadada;
                            goto HavuDorekithu;
                        }
                    }
                }
            }

            // Savarna dheerga reversal: long vowels meet at the boundary, and the stem's ಆ, ಈ or ಊ
            // is split into two short halves, one on each side.
            PrakiyaYololupariharisi:

            bool savarnaDrushtaMile = false;

            if (currAkshara.IsDheergaSwara && nextAkshara.IsDheergaSwara)
            {
                if (currAkshara.MoolaSwara == 'ಆ' || currAkshara.MoolaSwara == 'ಈ' ||
                    currAkshara.MoolaSwara == 'ಊ')
                {
                    if (Praamaanikate.Count > 1)
                    {
                        found_Suchipata = currAkshara.Samyuktakshara;

                        // When both sides are conjuncts, control goes to the glide rule at BAYYAY
                        // only if the stem's conjunct has ಯ or ವ and the suffix's conjunct does
                        // not share that letter.
                        if (currAkshara.HasOttakshara && nextAkshara.HasOttakshara)
                        {
                            if ((currAkshara.Ottakshara.IndexOf('ಯ') >= 0 &&
                                nextAkshara.Ottakshara.IndexOf('ಯ') >= 0) ||
                                (currAkshara.Ottakshara.IndexOf('ವ') >= 0 &&
                                nextAkshara.Ottakshara.IndexOf('ವ') >= 0))
                            {
                                savarnaDrushtaMile = false;
                            }

                            else if (currAkshara.Ottakshara.IndexOf('ಯ') >= 0 ||
                                currAkshara.Ottakshara.IndexOf('ವ') >= 0)
                            {
                                savarnaDrushtaMile = true;
                            }
                            else
                            {
                                savarnaDrushtaMile = false;
                            }
                        }

                        if (savarnaDrushtaMile)
                            goto BAYYAY;

                        // For ಆ, the sign is dropped and ಅ starts the suffix; with an anusvara,
                        // two chars go and ಅಂ starts it. ಈ and ಊ work the same way but put the
                        // short sign ಿ or ು back on the stem.
                        if (currAkshara.MoolaSwara == 'ಆ')
                        {
                            if (currAkshara.IsAnuswara)
                            {
                                biditadada = moolaPadada.Substring(0, moolaPadada.Length - 2);
                                Ottudada_Pada = "ಅಂ" + Pratyaya;
                            }
                            else
                            {
                                biditadada = moolaPadada.Substring(0, moolaPadada.Length - 1);
                                Ottudada_Pada = 'ಅ'+ Pratyaya;
                            }

                        }

                        else if (currAkshara.MoolaSwara == 'ಈ')
                        {
                            if (currAkshara.IsAnuswara)
                            {
                                biditadada = moolaPadada.Substring(0, moolaPadada.Length - 2) + SwaraMap['ಇ'].ToString();
                                Ottudada_Pada = "ಇಂ" + Pratyaya;
                            }
                            else
                            {
                                biditadada = moolaPadada.Substring(0, moolaPadada.Length - 1) + SwaraMap['ಇ'].ToString();
                                Ottudada_Pada = 'ಇ'+ Pratyaya;
                            }
                        }

                        else if (currAkshara.MoolaSwara == 'ಊ')
                        {
                            if (currAkshara.IsAnuswara)
                            {
                                biditadada = moolaPadada.Substring(0, moolaPadada.Length - 2) + SwaraMap['ಉ'].ToString();
                                Ottudada_Pada = "ಉಂ" + Pratyaya;
                            }
                            else
                            {
                                biditadada = moolaPadada.Substring(0, moolaPadada.Length - 1) + SwaraMap['ಉ'].ToString();
                                Ottudada_Pada = 'ಉ' + Pratyaya;
                            }
                        }

                        suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
               false, true);
                        if (suchipathaSolution == vibhajisabekadaPada)
                        {
                            SolvedIt = true;
                            Pratyaya = Ottudada_Pada;
                            moolaPadada = biditadada;
                            goto HavuDorekithu;
                        }

                        // Whether or not this split matched, control goes straight to the glide
                        // rule.
                        goto BAYYAY;
                    }

                }
            }

            // Splits a long ಆ, ಈ or ಊ that opens the suffix: its consonant joins the stem and the
            // vowel starts the suffix. Example: with stem ಹಿ and Pratyaya ಮಾಲಯ, ಹಿ is not long, so
            // the stem becomes ಹಿಮ and the suffix ಆಲಯ.
            if (nextAkshara.IsDheergaSwara)
            {
                if (nextAkshara.MoolaSwara == 'ಆ' || nextAkshara.MoolaSwara == 'ಈ' ||
                    nextAkshara.MoolaSwara == 'ಊ')
                {

                    // Cleared because the comparison below runs even when no join is built here.
                    // Otherwise a value left by an earlier join, such as one rejected only by the
                    // length check, could match.
                    suchipathaSolution = "";
                    // A conjunct with ವ, or with ಯ on a base other than ರ, is left to the glide
                    // rule at BAYYAY.
                    if (nextAkshara.HasOttakshara)
                    {
                        if (nextAkshara.Ottakshara.IndexOf('ಯ') >= 0)
                        {
                            if (nextAkshara.VarnaMaale != 'ರ')
                                savarnaDrushtaMile = true;
                        }
                        else if (nextAkshara.Ottakshara.IndexOf('ವ') >= 0)
                        {
                            savarnaDrushtaMile = true;
                        }
                    }
                    if (!savarnaDrushtaMile)
                    {
                        if (!varghiyaRandu.Contains(nextAkshara.VarnaMaale))
                        {
                            found_Suchipata = nextAkshara.Samyuktakshara;

                            char pratyayaSwara;

                            // The suffix vowel is short when the stem already ends in a long vowel
                            // and long otherwise. An anusvara forces the short vowel and removes
                            // one more char from the akshara.
                            if (nextAkshara.MoolaSwara == 'ಆ')
                            {
                                if (currAkshara.IsDheergaSwara)
                                {
                                    pratyayaSwara = 'ಅ';
                                }
                                else
                                {
                                    pratyayaSwara = 'ಆ';
                                }

                                if (nextAkshara.IsAnuswara)
                                {
                                    pratyayaSwara = 'ಅ';
                                    biditadada = moolaPadada + found_Suchipata.Substring(0, found_Suchipata.Length - 2);
                                    Ottudada_Pada = pratyayaSwara.ToString() + 'ಂ' +
                                        Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }
                                else
                                {
                                    biditadada = moolaPadada + found_Suchipata.Substring(0, found_Suchipata.Length - 1);
                                    Ottudada_Pada = pratyayaSwara.ToString() +
                                        Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }

                            }

                            else if (nextAkshara.MoolaSwara == 'ಈ')
                            {
                                if (currAkshara.IsDheergaSwara)
                                {
                                    pratyayaSwara = 'ಇ';
                                }
                                else
                                {
                                    pratyayaSwara = 'ಈ';
                                }
                                if (nextAkshara.IsAnuswara)
                                {
                                    pratyayaSwara = 'ಇ';
                                    // For ಈ and ಊ the stem also regains the short sign ಿ or ು
                                    // after the consonant.
                                    biditadada = moolaPadada + found_Suchipata.Substring(0, found_Suchipata.Length - 2)
                                        + SwaraMap['ಇ'].ToString();
                                    Ottudada_Pada = pratyayaSwara.ToString() + 'ಂ' + Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }
                                else
                                {
                                    biditadada = moolaPadada + found_Suchipata.Substring(0, found_Suchipata.Length - 1)
                                         + SwaraMap['ಇ'].ToString();
                                    Ottudada_Pada = pratyayaSwara.ToString() + Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }
                            }

                            else if (nextAkshara.MoolaSwara == 'ಊ')
                            {
                                if (currAkshara.IsDheergaSwara)
                                {
                                    pratyayaSwara = 'ಉ';
                                }
                                else
                                {
                                    pratyayaSwara = 'ಊ';
                                }
                                if (nextAkshara.IsAnuswara)
                                {
                                    pratyayaSwara = 'ಉ';
                                    biditadada = moolaPadada + found_Suchipata.Substring(0, found_Suchipata.Length - 2)
                                        + SwaraMap['ಉ'].ToString();
                                    Ottudada_Pada = pratyayaSwara.ToString() + 'ಂ' + Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }
                                else
                                {
                                    biditadada = moolaPadada + found_Suchipata.Substring(0, found_Suchipata.Length - 1)
                                         + SwaraMap['ಉ'].ToString();
                                    Ottudada_Pada = pratyayaSwara.ToString() + Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }
                            }

                            suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
            false, true);
                        }

                        if (suchipathaSolution == vibhajisabekadaPada)
                        {
                            SolvedIt = true;
                            Pratyaya = Ottudada_Pada;
                            moolaPadada = biditadada;
                            goto HavuDorekithu;
                        }
                    }
                }
            }

        // Glide reversal: a conjunct with ಯ, ವ or ರ in the suffix becomes ಇ, ಉ or ಋ on the stem
        // and a bare vowel heading the suffix. ದ is excluded for ಯ.
        BAYYAY:

            OttuGunadaPada = true;

            // Only these suffix vowels are tried. A ಯ conjunct is rebuilt as the base plus ಿ on
            // the stem, ವ as the base plus ು, and ರ as the base plus ೃ. Example: stem ಇ with
            // Pratyaya ತ್ಯಾದಿ gives ಇತಿ and ಆದಿ.
            char[] savarnagalu = new char[] { 'ಅ', 'ಆ', 'ಉ', 'ಊ' };
            if (nextAkshara.HasOttakshara)
            {
                // When both sides carry the same ಯ or ವ, no glide split is tried.
                if (currAkshara.HasOttakshara && nextAkshara.HasOttakshara)
                {
                    if (currAkshara.Ottakshara.IndexOf('ಯ') >= 0 &&
                        nextAkshara.Ottakshara.IndexOf('ಯ') >= 0 || currAkshara.Ottakshara.IndexOf('ವ') >= 0 &&
                        nextAkshara.Ottakshara.IndexOf('ವ') >= 0)
                    {
                        OttuGunadaPada = false;
                    }
                }

                if (OttuGunadaPada)
                {
                    suchipathaSolution = "";
                    found_Suchipata = nextAkshara.Samyuktakshara;

                    // The chars after the base, so the tests below look only at subjoined letters
                    // and signs.
                    char[] ParAkshara = found_Suchipata.Substring(1).ToCharArray();

                    if (ParAkshara.Contains('ಯ') || ParAkshara.Contains('ವ') || ParAkshara.Contains('ರ'))
                    {
                        if (savarnagalu.Contains(nextAkshara.MoolaSwara))
                        {
                            // When the base is ದ, a ಯ in the tail is ignored and the ವ and ರ tests
                            // are tried instead.
                            if (ParAkshara.Contains('ಯ') && nextAkshara.VarnaMaale != 'ದ')
                            {
                                biditadada = moolaPadada + nextAkshara.VarnaMaale.ToString() + SwaraMap['ಇ'].ToString();
                                if (nextAkshara.IsAnuswara)
                                {
                                    Ottudada_Pada = nextAkshara.MoolaSwara.ToString() +
                                        'ಂ' +
                                        Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }
                                else
                                {
                                    Ottudada_Pada = nextAkshara.MoolaSwara.ToString() +
                                        Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }

                                suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                false, true);
                            }
                            else if (ParAkshara.Contains('ವ'))
                            {
                                biditadada = moolaPadada + nextAkshara.VarnaMaale.ToString() + SwaraMap['ಉ'].ToString();
                                if (nextAkshara.IsAnuswara)
                                {
                                    Ottudada_Pada = nextAkshara.MoolaSwara.ToString() +
                                        'ಂ' +
                                        Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }
                                else
                                {
                                    Ottudada_Pada = nextAkshara.MoolaSwara.ToString() +
                                        Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }

                                suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                false, true);
                            }
                            else if (ParAkshara.Contains('ರ'))
                            {
                                biditadada = moolaPadada + nextAkshara.VarnaMaale.ToString() + SwaraMap['ಋ'].ToString();
                                if (nextAkshara.IsAnuswara)
                                {
                                    Ottudada_Pada = nextAkshara.MoolaSwara.ToString() +
                                        'ಂ' +
                                        Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }
                                else
                                {
                                    Ottudada_Pada = nextAkshara.MoolaSwara.ToString() +
                                        Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                                }

                                suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                false, true);
                            }

                            if (suchipathaSolution == vibhajisabekadaPada)
                            {
                                SolvedIt = true;
                                Pratyaya = Ottudada_Pada;
                                moolaPadada = biditadada;
                                goto HavuDorekithu;
                            }
                        }

                    }

                }

            }

            // Kannada vowel-elision reversal. The first suffix akshara, with Matre '_' or an
            // anusvara, is split so that its vowel starts the suffix, and a final vowel chosen by
            // vowel and consonant is put back on the stem. Every vowel in this list has a case in
            // the switch below.
            char[] swaravyanjane = new char[] { 'ಅ', 'ಆ', 'ಇ', 'ಉ', 'ಊ', 'ಎ', 'ಒ', 'ಐ' , 'ಔ'};

            if (nextAkshara.Matre == '_' || nextAkshara.IsAnuswara)
            {
                if (selectedLanguage == "Kannada")
                {
                    if (swaravyanjane.Contains(nextAkshara.MoolaSwara))
                    {
                        // Counts the chars to strip from the akshara: one for an anusvara and one
                        // for a vowel sign, since ಅ has none. Example: ಗಂ with vowel ಅ loses 1
                        // char, so the stem gains ಗ and then ೆ, because ಗ is in the ಅ list.
                        int milta_rakadachaa = 0;
                        found_Suchipata = nextAkshara.Samyuktakshara;
                        if (nextAkshara.IsAnuswara)
                        {
                            Ottudada_Pada = (nextAkshara.MoolaSwara).ToString() +'ಂ'+
                                Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                            milta_rakadachaa++;
                        }
                        else
                        {
                            Ottudada_Pada = (nextAkshara.MoolaSwara).ToString() +
                                Pratyaya.Substring(found_Suchipata.Length, Pratyaya.Length - found_Suchipata.Length);
                        }

                        Pada uttara1 = new Pada(Ottudada_Pada);
                        Pada uttara2 = null;

                        if (nextAkshara.MoolaSwara != 'ಅ')
                        {
                            milta_rakadachaa++;
                        }

                        biditadada = moolaPadada + found_Suchipata.Substring(0, found_Suchipata.Length - milta_rakadachaa);

                        char[] ekaaraVyanjanagalu = new char[] { 'ಲ', 'ಗ', 'ರ' };
                        char[] ukaaraVyanjanagalu = new char[] { 'ವ' };

                        // The vowel the stem regains depends on the suffix vowel and, for some
                        // vowels, the consonant. ಉ adds none, while ಆ and ಔ add one only for their
                        // listed consonants.
                        switch (nextAkshara.MoolaSwara)
                        {
                            case 'ಅ':

                                ekaaraVyanjanagalu = new char[] { 'ಲ', 'ಗ' };
                                if (ekaaraVyanjanagalu.Contains(nextAkshara.VarnaMaale))
                                    biditadada += SwaraMap['ಎ'].ToString();

                                else
                                    biditadada += SwaraMap['ಉ'].ToString();
                                uttara2 = new Pada(biditadada);

                                // Unlike the other joins in this method, these pass false as the
                                // last argument.
                                suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                                false, false);

                                break;

                            case 'ಆ':

                                if (ekaaraVyanjanagalu.Contains(nextAkshara.VarnaMaale))
                                    biditadada += SwaraMap['ಎ'].ToString();
                                else if (ukaaraVyanjanagalu.Contains(nextAkshara.VarnaMaale))
                                    biditadada += SwaraMap['ಉ'].ToString();
                                uttara2 = new Pada(biditadada);

                                suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                                false, false);

                                break;

                            case 'ಇ':
                            case 'ಊ':
                            case 'ಎ':

                                biditadada += SwaraMap['ಉ'].ToString();
                                uttara2 = new Pada(biditadada);

                                suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                                false, false);

                                break;

                            case 'ಉ':

                                uttara2 = new Pada(biditadada);

                                suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                                false, false);

                                break;

                            case 'ಒ':
                                ekaaraVyanjanagalu = new char[] { 'ಗ', 'ರ' };
                                if (ekaaraVyanjanagalu.Contains(nextAkshara.VarnaMaale))
                                    biditadada += SwaraMap['ಎ'].ToString();

                                else
                                    biditadada += SwaraMap['ಇ'].ToString();

                                uttara2 = new Pada(biditadada);

                                suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                                false, false);

                                break;

                            case 'ಐ':
                                biditadada += SwaraMap['ಎ'].ToString();
                                uttara2 = new Pada(biditadada);

                                suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                                false, false);

                                break;

                            case 'ಔ':
                                if (nextAkshara.VarnaMaale == 'ಗ')
                                    biditadada += SwaraMap['ಎ'].ToString();

                                uttara2 = new Pada(biditadada);

                                suchipathaSolution = Sandhis.Sandhisu(biditadada, Ottudada_Pada, selectedLanguage,
                                false, false);

                                break;
                            default:
                                suchipathaSolution = "";
                                break;
                        }


                        // A match also needs the length check: the word's KaalaMatre plus 1 must
                        // equal the total for the two parts. Example: a word value of 5 needs 6
                        // for the pair.
                        if (suchipathaSolution == vibhajisabekadaPada &&
                            p.KaalaMatre + 1 == uttara1.KaalaMatre + uttara2.KaalaMatre)

                        {
                            {
                                SolvedIt = true;
                                Pratyaya = Ottudada_Pada;
                                moolaPadada = biditadada;
                                goto HavuDorekithu;
                            }
                        }


                    }

                }


            }

            // No rule matched at this boundary, so the first suffix akshara moves to the stem.
            Praamaanikate.Add(nextAkshara);
            prayatna.RemoveAt(0);

        // Each failed pass removes one entry from prayatna, so the passes end with SolvedIt false
        // once it is empty.
        GetOut:
            if ( prayatna.Count >= 1)
                goto CheckAgainIfThereAreMorePratyayas;

        // Reached on a match or when the passes run out. With SolvedIt false, the last fallback
        // below runs.
        HavuDorekithu:

            if (SolvedIt)
            {
                if (HasTrailingSpace)
                {
                    Pratyaya = Pratyaya + " ";
                }

                result = moolaPadada + " " + Pratyaya;

                return result;
            }


            // Last fallback for the suffixes ಉ and ಆ under Kannada: if the last akshara starts
            // with ಯ or ವ, it is taken as glide plus suffix, and the stem is every akshara before
            // it.
            string[] MULA_DHATHUVIGE_OTTU_GURUTVA = new string[] { "ಉ", "ಆ" };

            // Both parts are rebuilt here from the word's aksharas.
            moolaPadada = "";
            Ottudada_Pada = "";

            if (MULA_DHATHUVIGE_OTTU_GURUTVA.Contains(p.Pratyaya) && selectedLanguage == "Kannada")
            {
                Pratyaya = p.Pratyaya;

                // With n aksharas, indices 0 to n-2 form the stem and the last akshara goes to
                // Ottudada_Pada.
                for (int i = 0; i < daPadadaMaala.Count; i++)
                {
                    currAkshara = daPadadaMaala[i];

                    if (i < daPadadaMaala.Count - 1)
                    {
                        index = i;
                        moolaPadada += currAkshara.Samyuktakshara;
                    }
                    else
                        Ottudada_Pada += currAkshara.Samyuktakshara;

                }

                if (Ottudada_Pada.StartsWith("ಯ") || Ottudada_Pada.StartsWith("ವ"))
                {
                    // SolvedIt is false when this code is reached, so after the call it reflects
                    // only this attempt.
                    suchipathaSolution = Sandhis.Sandhisu(moolaPadada, Pratyaya, selectedLanguage,
                    false, true);
                    if (suchipathaSolution == vibhajisabekadaPada)
                    {
                        SolvedIt = true;
                    }
                }
                if (SolvedIt)
                {
                    if (HasTrailingSpace)
                    {
                        Pratyaya += " ";
                    }

                    result = moolaPadada + " " + Pratyaya;
                    return result;
                }
            }


            // No attempt matched, so the input is returned exactly as passed, including any
            // trailing space.
            return result;
        }     
    }
}
