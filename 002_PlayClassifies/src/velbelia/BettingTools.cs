/*
 * Builds every combination that takes one code from each list in order, space-joined within a
 * combination and comma-separated between them. Results accumulate in an instance field, so each
 * instance serves a single call.
 */
using System.Collections.Generic;
using System.Linq;

namespace PlayClassifies.velbelia
{
    internal class BettingTools
    {
        private string _combinations = "";

        public string GetCombination(List<List<string>> lists)
        {
            AddCombinations(lists, "", -1);
            return _combinations.TrimEnd(',');
        }

        private void AddCombinations(List<List<string>> lists, string str = "", int count = -1)
        {
            if (lists.Count <= 0)
            {
                return;
            }
            count++;
            if (lists.Count <= count)
            {
                return;
            }
            // At the last list each completed string is appended. Trim and then TrimEnd strip the
            // code off again before the next one is tried. An empty inner list yields nothing.
            foreach (string code in lists[count])
            {
                str = str + code + " ";
                AddCombinations(lists, str, count);
                if (count >= lists.Count - 1)
                {
                    _combinations = _combinations + str.Trim() + ",";
                }
                str = str.Trim();
                str = str.TrimEnd(code.ToArray());
            }
        }
    }
}
