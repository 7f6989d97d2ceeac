/*
 * Rewrites text into plain letters by replacing accented Latin, Greek and Cyrillic characters with
 * Latin spellings. The static constructor fills a table that maps each replacement string to the
 * characters it stands for. ReplaceDiacritics, an extension on string, then runs one regex
 * character class per entry over the input. A replacement may be one letter, several letters or
 * nothing, so the output can be longer or shorter than the input. Characters listed nowhere pass
 * through unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyraVik
{
    internal static class Diacritics
    {
        /// <summary>
        /// The key is the text written out and the value holds the characters it replaces. Every
        /// value is a single character, and the bracketed class built in ReplaceDiacritics depends
        /// on that.
        /// </summary>
        private static Dictionary<string, string[]> diacritics = new Dictionary<string, string[]>();

        /// <summary>
        /// Add throws on a repeated key, so a duplicate would make the type initializer fail and
        /// every use of Diacritics throw TypeInitializationException.
        /// </summary>
        static Diacritics()
        {
               // The empty key deletes its characters outright; for example "½x" becomes "x".
               diacritics.Add("", new string[] {
                    "¿", "½" });

               // Only this dash is rewritten to a hyphen. The plain hyphen appears in no list and
               // passes through.
               diacritics.Add("-", new string[] {
                    "–" });

             // Latin, Greek and Cyrillic letters share one entry, so "ă", "α" and "а" all become
             // "a". The Cyrillic "ъ" is mapped here too.
             diacritics.Add("a", new string[] {
                    "à", "á", "â", "ã", "ä", "å", "ā", "ă", "ą", "α", "ά", "а", "ӑ", "ӓ", "ъ" });

             diacritics.Add("A", new string[] {
                    "À", "Á", "Â", "Ã", "Ä", "Å", "Ā", "Ă", "Ą", "Α", "Ά", "А", "Ӑ", "Ӓ", "Ъ" });

             // Each character here becomes one letter, so "ß" turns into a single "b".
             diacritics.Add("b", new string[] {
                    "ß", "β", "б" });

             diacritics.Add("B", new string[] {
                    "Β", "Б" });

            diacritics.Add("c", new string[] {
                    "ç", "ć", "ĉ", "ċ", "č" });

            diacritics.Add("C", new string[] {
                    "Ç", "Ć", "Ĉ", "Ċ", "Č" });

             diacritics.Add("d", new string[] {
                    "ð", "ď", "đ", "δ", "д" });

             diacritics.Add("D", new string[] {
                    "Ð", "Ď", "Đ", "Δ", "Д" });

            // Cyrillic "э" and "ә" are folded into "e" alongside the accented Latin forms.
            diacritics.Add("e", new string[] {
                    "è", "é", "ê", "ë", "ē", "ĕ", "ė", "ę", "ě", "ε", "έ", "ә", "ӛ", "ӕ", "е", "ѐ", "ӗ", "ҽ", "ҿ", "э", "ӭ" });

            diacritics.Add("E", new string[] {
                    "È", "É", "Ê", "Ë", "Ē", "Ĕ", "Ė", "Ę", "Ě", "Ε", "Έ", "Ә", "Ӛ", "Ӕ", "Е", "Ѐ", "Ӗ", "Ҽ", "Ҿ", "Э", "Ӭ" });

             diacritics.Add("f", new string[] {
                    "φ", "ф" });

             diacritics.Add("F", new string[] {
                    "Φ", "Ф" });

             diacritics.Add("g", new string[] {
                    "ĝ", "ğ", "ġ", "ģ", "γ", "г", "ґ", "ѓ", "ғ", "ӷ" });

             diacritics.Add("G", new string[] {
                    "Ĝ", "Ğ", "Ġ", "Ģ", "Γ", "Г", "Ґ", "Ѓ", "Ғ", "Ӷ" });

             diacritics.Add("h", new string[] {
                    "ĥ", "ħ", "η", "ή", "х", "ҳ", "һ" });

             diacritics.Add("H", new string[] {
                    "Ĥ", "Ħ", "Η", "Ή", "Х", "Ҳ", "Һ" });

             // The character "Ӏ" is listed both here and under "I". Whichever entry runs first
             // rewrites it, so its output depends on the dictionary's enumeration order.
             diacritics.Add("i", new string[] {
                    "ì", "í", "î", "ï", "ĩ", "ī", "ĭ", "į", "ı", "ι", "ί", "ϊ", "ΐ", "и", "ѝ", "ӥ", "ӣ", "і", "Ӏ" });

             diacritics.Add("I", new string[] {
                    "Ì", "Í", "Î", "Ï", "Ĩ", "Ī", "Ĭ", "Į", "İ", "Ι", "Ί", "И", "Ѝ", "Ӥ", "Ӣ", "І", "Ӏ" });

             diacritics.Add("j", new string[] {
                    "ĵ", "ј" });

             diacritics.Add("J", new string[] {
                    "Ĵ", "Ј" });

             diacritics.Add("k", new string[] {
                    "ķ", "ĸ", "κ", "к", "ҡ", "ҝ", "ќ" });

             diacritics.Add("K", new string[] {
                    "Ķ", "Κ", "К", "Ҡ", "Ҝ", "Ќ" });

             diacritics.Add("l", new string[] {
                    "ĺ", "ļ", "ľ", "ŀ", "ł", "λ", "л", "ӆ", "љ" });

             diacritics.Add("L", new string[] {
                    "Ĺ", "Ļ", "Ľ", "Ŀ", "Ł", "Λ", "Л", "Ӆ", "Љ" });

             diacritics.Add("m", new string[] {
                    "μ", "м", "ӎ" });

             diacritics.Add("M", new string[] {
                    "Μ", "М", "Ӎ" });

             diacritics.Add("n", new string[] {
                    "ñ", "ń", "ņ", "ň", "ŉ", "ŋ", "ν", "н", "ӊ", "ң", "ӈ", "ҥ", "њ" });

             diacritics.Add("N", new string[] {
                    "Ñ", "Ń", "Ņ", "Ň", "Ŋ", "Н", "Ӊ", "Ң", "Ӈ", "Ҥ", "Њ" });

             // The capital ligature "Œ" sits in this lowercase list, so it becomes a single "o",
             // as "œ" does.
             diacritics.Add("o", new string[] {
                    "Œ","œ", "ò", "ó", "ô", "õ", "ö", "ø", "ō", "ŏ", "ő", "ο", "ό", "о", "ӧ", "ө", "ӫ", "ҩ" });

             diacritics.Add("O", new string[] {
                    "Ò", "Ó", "Ô", "Õ", "Ö", "Ø", "Ō", "Ŏ", "Ő", "Ο", "Ό", "О", "Ӧ", "Ө", "Ӫ", "Ҩ" });

             diacritics.Add("p", new string[] {
                    "π", "п", "ҏ" });

             diacritics.Add("P", new string[] {
                    "Π", "П", "Ҏ" });

             diacritics.Add("q", new string[] {
                    "қ", "ҟ", "ӄ" });

             diacritics.Add("Q", new string[] {
                    "Қ", "Ҟ", "Ӄ" });

             diacritics.Add("r", new string[] {
                    "ŕ", "ŗ", "ř", "ρ", "р" });

             diacritics.Add("R", new string[] {
                    "Ŕ", "Ŗ", "Ř", "Ρ", "Р" });

             // Both the comma-below "ș" and the cedilla "ş" are listed, as are "ț" and "ţ" under
             // t; for example "Brașov" becomes "Brasov".
             diacritics.Add("s", new string[] {
                    "ș", "ś", "ŝ", "ş", "š", "ſ", "σ", "ς", "с", "ҫ" });

             diacritics.Add("S", new string[] {
                    "Ș", "Ś", "Ŝ", "Ş", "Š", "Σ", "С", "Ҫ" });


             diacritics.Add("t", new string[] {
                    "ț","ţ", "ť", "ŧ", "τ", "т", "ћ" });

             diacritics.Add("T", new string[] {
                    "Ț","Ţ", "Ť", "Ŧ", "Τ", "Т", "Ћ" });

             diacritics.Add("u", new string[] {
                    "ù", "ú", "û", "ü", "ũ", "ū", "ŭ", "ů", "ű", "ų", "у", "ў", "ӳ", "ӱ", "ӯ", "ү", "ұ" });

             diacritics.Add("U", new string[] {
                    "Ù", "Ú", "Û", "Ü", "Ũ", "Ū", "Ŭ", "Ů", "Ű", "Ų", "У", "Ў", "Ӳ", "Ӱ", "Ӯ", "Ү", "Ұ" });

             diacritics.Add("v", new string[] {
                    "в" });

             diacritics.Add("V", new string[] {
                    "В" });

             diacritics.Add("w", new string[] {
                    "ŵ", "ω", "ώ" });

             diacritics.Add("W", new string[] {
                    "Ŵ", "Ω", "Ώ" });

             diacritics.Add("x", new string[] {
                    "ξ" });

             diacritics.Add("X", new string[] {
                    "Ξ" });

             // The Cyrillic "ь" and "ы" also map to "y" here.
             diacritics.Add("y", new string[] {
                    "ý", "ÿ", "ŷ", "υ", "ύ", "ϋ", "y", "й", "ҋ", "ы", "ӹ", "ь", "ҍ" });

             diacritics.Add("Y", new string[] {
                    "Ý", "Ŷ", "Ÿ", "Υ", "Ύ", "Й", "Ҋ", "Ы", "Ӹ", "Ь", "Ҍ" });

             diacritics.Add("z", new string[] {
                    "ź", "ż", "ž", "ζ", "з", "ҙ" });

             diacritics.Add("Z", new string[] {
                    "Ź", "Ż", "Ž", "Ζ", "З", "Ҙ" });

             // From here on the keys have several letters, so one input character grows: "ч"
             // becomes "ch" and "Ч" becomes "CH".
             diacritics.Add("ch", new string[] {
                    "χ", "ч", "ӵ", "ҷ", "ӌ", "ҹ" });

             // Greek capitals give mixed case, so "Χ" yields "Ch", while Cyrillic capitals give
             // all caps; for example "Жук" turns into "ZHuk".
             diacritics.Add("Ch", new string[] {
                    "Χ" });

             diacritics.Add("CH", new string[] {
                    "Ч", "Ӵ", "Ҷ", "Ӌ", "Ҹ" });

             diacritics.Add("dz", new string[] {
                    "ӟ", "ӡ", "ѕ", "џ" });

             diacritics.Add("DZ", new string[] {
                    "Ӟ", "Ӡ", "Ѕ", "Џ" });

             diacritics.Add("ji", new string[] {
                    "ї" });

             diacritics.Add("JI", new string[] {
                    "Ї" });

             diacritics.Add("pf", new string[] {
                    "ҧ" });

             diacritics.Add("PF", new string[] {
                    "Ҧ" });

             diacritics.Add("ps", new string[] {
                    "ψ" });

             diacritics.Add("Ps", new string[] {
                    "Ψ" });

             diacritics.Add("sh", new string[] {
                    "ш" });

             diacritics.Add("SH", new string[] {
                    "Ш" });

             diacritics.Add("th", new string[] {
                    "θ", "ҭ" });

             diacritics.Add("Th", new string[] {
                    "Θ" });

             diacritics.Add("TH", new string[] {
                    "Ҭ" });

             diacritics.Add("ts", new string[] {
                    "ц", "ҵ" });

             diacritics.Add("TS", new string[] {
                    "Ц", "Ҵ" });

            diacritics.Add("ya", new string[] {
                    "я" });

             diacritics.Add("YA", new string[] {
                    "Я" });

             diacritics.Add("ye", new string[] {
                    "є" });

             diacritics.Add("YE", new string[] {
                    "Є" });

             diacritics.Add("yo", new string[] {
                    "ё" });

             diacritics.Add("YO", new string[] {
                    "Ё" });

             diacritics.Add("yu", new string[] {
                    "ю" });

             diacritics.Add("YU", new string[] {
                    "Ю" });

             diacritics.Add("zh", new string[] {
                    "ж", "җ" });

             diacritics.Add("ZH", new string[] {
                    "Ж", "Җ" });

             // The longest outputs are three letters: "щ" becomes "sht", so "щи" turns into
             // "shti".
             diacritics.Add("dzh", new string[] {
                    "ӂ", "ӝ" });

             diacritics.Add("DZH", new string[] {
                    "Ӂ", "Ӝ" });

             diacritics.Add("sht", new string[] {
                    "щ" });

             diacritics.Add("SHT", new string[] {
                    "Щ" });


        }

        /// <summary>
        /// Applies the entries one pass each, in dictionary enumeration order. Each pass builds a
        /// new Regex of the form [chars] from the entry's value and replaces every match with its
        /// key. Text written by one pass is matched by a later pass only if its letters appear in
        /// that later list. A null input throws from Regex.Replace.
        /// </summary>
        internal static string ReplaceDiacritics(this string str)
        {
            // No key contains "$", so Regex.Replace inserts each one literally. No value is a
            // closing bracket, backslash, caret or hyphen, so each class stays a plain set of
            // characters.
            foreach (var entry in diacritics)
                str = new Regex("[" + string.Join("", entry.Value) + "]").Replace(str, entry.Key);
            // For example "Țară" comes back as "Tara".
            return str;
        }
    }
}
