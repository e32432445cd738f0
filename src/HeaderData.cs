/*
 * Finds the two tax identifiers in the ICAD header. A line with the label followed by a space
 * fills the first slot, and a label followed by a colon fills the second.
 */
using com.bratanix.Properties;

namespace com.bratanix {
    sealed class HeaderData : HeaderDataBase {
        public override Method Method { get { return Method.ICAD; } }

        protected override void FindAddresses() {

        }

        protected override (string,string) FindAfms() {
            string AFM = Resources.AFM;
            string[] afms = new string[2];

            for (int i = 0; i < lines.Count; i++) {
                int j;
                // The space form is tested first, so a line containing both forms counts only for
                // the first slot.
                if (lines[i].Contains(AFM + " "))
                    j = 0;
                else if (lines[i].Contains(AFM + ":"))
                    j = 1;
                else
                    continue;

                for (int k = 0; k < wordsList[i].Length; k++) {
                    // The identifier is the word right after a word starting with the label, kept
                    // only if IsAfmValid accepts it. Later lines overwrite earlier ones, and
                    // unfound slots stay null.
                    if (wordsList[i][k].StartsWith(AFM))
                        if (wordsList[i].Length > k+1 && IsAfmValid(wordsList[i][k + 1])) {
                            afms[j] = wordsList[i][k + 1];
                            break;
                        }
                }
            }
            return (afms[0],afms[1]);
        }

        protected override string FindInvNum() {
            return string.Empty;
        }
    }
}
