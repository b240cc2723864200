// Replacement for "Arabic Support for Unity" (namespace ArabicSupport), own code written from the
// Unicode Arabic Presentation Forms-B table (U+FE70-U+FEFF) and the Arabic joining types.
// Fix shapes each Arabic letter into its isolated / final / initial / medial presentation form,
// joins lam + alef into the lam-alef ligatures, keeps or drops the Tashkeel, optionally writes
// digits as Arabic-Indic (Hindu) digits, and orders each line for left-to-right display: the line
// is laid out right to left, runs of Latin letters and digits keep their own order.
// Text (or a line) without Arabic letters comes back unchanged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ArabicSupport
{
    public class ArabicFixer
    {
        private const char LAM = '\u0644';
        private const char TATWEEL = '\u0640';

        // Presentation forms per letter: isolated, final, initial, medial. 0 = the letter has no such
        // form (right-joining letters do not join the letter after them; hamza joins nothing).
        private static readonly Dictionary<char, char[]> s_pForms = BuildForms();

        // Lam-alef ligatures, keyed by the alef: isolated, final.
        private static readonly Dictionary<char, char[]> s_pLamAlef = new Dictionary<char, char[]>
        {
            { '\u0622', new char[] { '\uFEF5', '\uFEF6' } }, // alef with madda above
            { '\u0623', new char[] { '\uFEF7', '\uFEF8' } }, // alef with hamza above
            { '\u0625', new char[] { '\uFEF9', '\uFEFA' } }, // alef with hamza below
            { '\u0627', new char[] { '\uFEFB', '\uFEFC' } }, // alef
        };

        private static Dictionary<char, char[]> BuildForms()
        {
            Dictionary<char, char[]> d = new Dictionary<char, char[]>();
            // Non-joining.
            d['\u0621'] = new char[] { '\uFE80', '\0', '\0', '\0' };         // hamza
            // Right-joining: isolated, final.
            d['\u0622'] = new char[] { '\uFE81', '\uFE82', '\0', '\0' };     // alef madda
            d['\u0623'] = new char[] { '\uFE83', '\uFE84', '\0', '\0' };     // alef hamza above
            d['\u0624'] = new char[] { '\uFE85', '\uFE86', '\0', '\0' };     // waw hamza
            d['\u0625'] = new char[] { '\uFE87', '\uFE88', '\0', '\0' };     // alef hamza below
            d['\u0627'] = new char[] { '\uFE8D', '\uFE8E', '\0', '\0' };     // alef
            d['\u0629'] = new char[] { '\uFE93', '\uFE94', '\0', '\0' };     // teh marbuta
            d['\u062F'] = new char[] { '\uFEA9', '\uFEAA', '\0', '\0' };     // dal
            d['\u0630'] = new char[] { '\uFEAB', '\uFEAC', '\0', '\0' };     // thal
            d['\u0631'] = new char[] { '\uFEAD', '\uFEAE', '\0', '\0' };     // reh
            d['\u0632'] = new char[] { '\uFEAF', '\uFEB0', '\0', '\0' };     // zain
            d['\u0648'] = new char[] { '\uFEED', '\uFEEE', '\0', '\0' };     // waw
            // Dual-joining: isolated, final, initial, medial (four consecutive code points).
            AddDual(d, '\u0626', '\uFE89'); // yeh hamza
            AddDual(d, '\u0628', '\uFE8F'); // beh
            AddDual(d, '\u062A', '\uFE95'); // teh
            AddDual(d, '\u062B', '\uFE99'); // theh
            AddDual(d, '\u062C', '\uFE9D'); // jeem
            AddDual(d, '\u062D', '\uFEA1'); // hah
            AddDual(d, '\u062E', '\uFEA5'); // khah
            AddDual(d, '\u0633', '\uFEB1'); // seen
            AddDual(d, '\u0634', '\uFEB5'); // sheen
            AddDual(d, '\u0635', '\uFEB9'); // sad
            AddDual(d, '\u0636', '\uFEBD'); // dad
            AddDual(d, '\u0637', '\uFEC1'); // tah
            AddDual(d, '\u0638', '\uFEC5'); // zah
            AddDual(d, '\u0639', '\uFEC9'); // ain
            AddDual(d, '\u063A', '\uFECD'); // ghain
            AddDual(d, '\u0641', '\uFED1'); // feh
            AddDual(d, '\u0642', '\uFED5'); // qaf
            AddDual(d, '\u0643', '\uFED9'); // kaf
            AddDual(d, '\u0644', '\uFEDD'); // lam
            AddDual(d, '\u0645', '\uFEE1'); // meem
            AddDual(d, '\u0646', '\uFEE5'); // noon
            AddDual(d, '\u0647', '\uFEE9'); // heh
            AddDual(d, '\u064A', '\uFEF1'); // yeh
            // Alef maksura is dual-joining; Forms-B has only its isolated and final forms, the
            // initial and medial ones are in Presentation Forms-A.
            d['\u0649'] = new char[] { '\uFEEF', '\uFEF0', '\uFBE8', '\uFBE9' };
            return d;
        }

        private static void AddDual(Dictionary<char, char[]> d, char letter, char isolated)
        {
            d[letter] = new char[] { isolated, (char)(isolated + 1), (char)(isolated + 2), (char)(isolated + 3) };
        }

        private enum Dir
        {
            Neutral,
            Rtl,
            Ltr
        }

        private class Cluster
        {
            public StringBuilder text = new StringBuilder();
            public Dir dir;
        }

        public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
        {
            if (string.IsNullOrEmpty(str) || !HasArabicLetter(str))
            {
                return str;
            }

            string[] lines = str.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                string tail = string.Empty;
                if (line.EndsWith("\r"))
                {
                    line = line.Substring(0, line.Length - 1);
                    tail = "\r";
                }

                if (HasArabicLetter(line))
                {
                    lines[i] = FixLine(line, showTashkeel, useHinduNumbers) + tail;
                }
            }

            return string.Join("\n", lines);
        }

        private static string FixLine(string line, bool showTashkeel, bool useHinduNumbers)
        {
            // 1. Drop the Tashkeel if asked, write Hindu digits if asked.
            List<char> chars = new List<char>(line.Length);
            foreach (char c in line)
            {
                if (IsTashkeel(c) && !showTashkeel)
                {
                    continue;
                }
                if (useHinduNumbers && c >= '0' && c <= '9')
                {
                    chars.Add((char)('\u0660' + (c - '0')));
                    continue;
                }
                chars.Add(c);
            }

            // 2. Shape into clusters: a base character (or ligature) with the marks that follow it.
            List<Cluster> clusters = new List<Cluster>();
            int i = 0;
            while (i < chars.Count)
            {
                char c = chars[i];

                if (IsMark(c))
                {
                    if (clusters.Count == 0)
                    {
                        Cluster lone = new Cluster();
                        lone.dir = Dir.Neutral;
                        clusters.Add(lone);
                    }
                    clusters[clusters.Count - 1].text.Append(c);
                    i++;
                    continue;
                }

                Cluster cluster = new Cluster();
                cluster.dir = Classify(c);
                clusters.Add(cluster);

                char[] forms;
                if (!s_pForms.TryGetValue(c, out forms))
                {
                    cluster.text.Append(c);
                    i++;
                    continue;
                }

                bool joinsPrev = CanJoinNext(PrevBase(chars, i)) && forms[1] != '\0';

                int next = NextBaseIndex(chars, i);
                char[] ligature;
                if (c == LAM && next >= 0 && s_pLamAlef.TryGetValue(chars[next], out ligature))
                {
                    // Lam + alef: one ligature, right-joining; the marks of both letters follow it.
                    cluster.text.Append(joinsPrev ? ligature[1] : ligature[0]);
                    for (int k = i + 1; k < next; k++)
                    {
                        cluster.text.Append(chars[k]);
                    }
                    i = next + 1;
                    continue;
                }

                bool joinsNext = forms[2] != '\0' && next >= 0 && CanJoinPrev(chars[next]);

                char shaped;
                if (joinsPrev && joinsNext)
                {
                    shaped = forms[3];
                }
                else if (joinsPrev)
                {
                    shaped = forms[1];
                }
                else if (joinsNext)
                {
                    shaped = forms[2];
                }
                else
                {
                    shaped = forms[0];
                }
                cluster.text.Append(shaped);
                i++;
            }

            // 3. Order for left-to-right display. A run of left-to-right clusters (from a Latin
            // letter or digit to the last one before the next right-to-left cluster, with the
            // neutrals between them) stays as it is; the line's runs and the other clusters are laid
            // out right to left, mirrored brackets turned round.
            List<string> segments = new List<string>();
            int n = 0;
            while (n < clusters.Count)
            {
                if (clusters[n].dir != Dir.Ltr)
                {
                    segments.Add(clusters[n].dir == Dir.Neutral ? Mirror(clusters[n].text.ToString()) : clusters[n].text.ToString());
                    n++;
                    continue;
                }

                int end = n;
                for (int k = n + 1; k < clusters.Count; k++)
                {
                    if (clusters[k].dir == Dir.Rtl)
                    {
                        break;
                    }
                    if (clusters[k].dir == Dir.Ltr)
                    {
                        end = k;
                    }
                }

                StringBuilder run = new StringBuilder();
                for (int k = n; k <= end; k++)
                {
                    run.Append(clusters[k].text.ToString());
                }
                segments.Add(run.ToString());
                n = end + 1;
            }

            StringBuilder result = new StringBuilder(line.Length);
            for (int k = segments.Count - 1; k >= 0; k--)
            {
                result.Append(segments[k]);
            }
            return result.ToString();
        }

        // The letter before index i, skipping marks; '\0' if none.
        private static char PrevBase(List<char> chars, int i)
        {
            for (int k = i - 1; k >= 0; k--)
            {
                if (!IsMark(chars[k]))
                {
                    return chars[k];
                }
            }
            return '\0';
        }

        // Index of the letter after index i, skipping marks; -1 if none.
        private static int NextBaseIndex(List<char> chars, int i)
        {
            for (int k = i + 1; k < chars.Count; k++)
            {
                if (!IsMark(chars[k]))
                {
                    return k;
                }
            }
            return -1;
        }

        // Joins the character that follows it: dual-joining letters and the tatweel.
        private static bool CanJoinNext(char c)
        {
            if (c == TATWEEL)
            {
                return true;
            }
            char[] forms;
            return s_pForms.TryGetValue(c, out forms) && forms[2] != '\0';
        }

        // Joins the character before it: dual- and right-joining letters and the tatweel.
        private static bool CanJoinPrev(char c)
        {
            if (c == TATWEEL)
            {
                return true;
            }
            char[] forms;
            return s_pForms.TryGetValue(c, out forms) && forms[1] != '\0';
        }

        // Fathatan .. sukun, maddah / hamza above / hamza below, superscript alef.
        private static bool IsTashkeel(char c)
        {
            return (c >= '\u064B' && c <= '\u0655') || c == '\u0670';
        }

        private static bool IsMark(char c)
        {
            return IsTashkeel(c) || CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark;
        }

        private static bool IsArabicLetter(char c)
        {
            return (c >= '\u0600' && c <= '\u06FF' && char.IsLetter(c))
                || (c >= '\u0750' && c <= '\u077F')
                || (c >= '\uFB50' && c <= '\uFDFF')
                || (c >= '\uFE70' && c <= '\uFEFF' && c != '\uFEFF');
        }

        private static bool HasArabicLetter(string s)
        {
            foreach (char c in s)
            {
                if (IsArabicLetter(c))
                {
                    return true;
                }
            }
            return false;
        }

        private static Dir Classify(char c)
        {
            if (char.IsDigit(c))
            {
                return Dir.Ltr;
            }
            if (IsArabicLetter(c) || c == '\u061F' || c == TATWEEL)
            {
                return Dir.Rtl;
            }
            if (char.IsLetter(c))
            {
                return Dir.Ltr;
            }
            return Dir.Neutral;
        }

        private static string Mirror(string s)
        {
            if (s.Length == 0)
            {
                return s;
            }
            char m;
            switch (s[0])
            {
                case '(': m = ')'; break;
                case ')': m = '('; break;
                case '[': m = ']'; break;
                case ']': m = '['; break;
                case '{': m = '}'; break;
                case '}': m = '{'; break;
                case '<': m = '>'; break;
                case '>': m = '<'; break;
                case '\u00AB': m = '\u00BB'; break;
                case '\u00BB': m = '\u00AB'; break;
                default: return s;
            }
            return m + s.Substring(1);
        }
    }
}
