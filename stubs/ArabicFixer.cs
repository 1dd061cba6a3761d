// Working replacement for the Arabic Support plugin's ArabicFixer.
using System.Text;

namespace ArabicSupport;

public class ArabicFixer {
	const string RightJoining = "اآأإدذرزوؤةى", Alefs = "آأإا";
	public static string Fix (string text, bool tashkeel, bool hinduNumbers) {
		StringBuilder line = new (), shown = new ();
		for (int i = 0; i < text.Length; i++) {
			char c = text[i], before = Near (text, i, -1), after = Near (text, i, 1);
			int joined = JoinsBefore (c) && JoinsAfter (before) ? 1 : 0;
			if (Haraka (c) && !tashkeel || Alefs.Contains (c) && before == 'ل')
				continue;
			if (c == 'ل' && Alefs.Contains (after))
				c = (char) (0xFEF5 + 2 * Alefs.IndexOf (after) + joined);
			else if (Letter (c))
				c = (char) (FirstForm (c) + joined + (JoinsAfter (c) && JoinsBefore (after) ? 2 : 0));
			else if (hinduNumbers && char.IsAsciiDigit (c))
				c += '\u0630';
			line.Append (c);
		}
		// Reversed; runs of digits or Latin letters keep their order, harakat stay after their letter.
		for (int end = line.Length, start; end > 0; end = start) {
			for (start = end - 1; start > 0 && (Haraka (line[start]) || Ordered (line[start]) && Ordered (line[start - 1])); start--)
				;
			shown.Append (line.ToString (start, end - start));
		}
		return shown.ToString ();
	}
	// Forms run isolated, final, initial, medial, letter by letter.
	static int FirstForm (char c) {
		int form = 0xFE80;
		for (char l = 'ء'; l < c; l++)
			if (Letter (l))
				form += l == 'ء' ? 1 : JoinsAfter (l) ? 4 : 2;
		return form;
	}
	static bool Letter (char c) => c >= 'ء' && c <= 'ي' && (c < '\u063B' || c > '\u0640');
	static bool JoinsBefore (char c) => Letter (c) && c != 'ء';
	static bool JoinsAfter (char c) => JoinsBefore (c) && !RightJoining.Contains (c);
	static bool Haraka (char c) => c >= '\u064B' && c <= '\u0652';
	static bool Ordered (char c) => char.IsDigit (c) || c <= 'z' && char.IsLetter (c);
	static char Near (string text, int i, int step) {
		do
			i += step;
		while ((uint) i < text.Length && Haraka (text[i]));
		return (uint) i < text.Length ? text[i] : ' ';
	}
}
