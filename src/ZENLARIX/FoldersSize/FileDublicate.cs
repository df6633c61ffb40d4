/*
 * Holds one name found by the duplicate search. It keeps the first full path seen for that name
 * and the full paths of each later item with the same name.
 */
using System;
using System.Collections.Generic;

namespace ZENLARIX.FoldersSize
{
    public class FileDublicate
    {
        private String _Name;
        private String _FullPath;
        private List<String> _Dublucates;

        public FileDublicate()
        {
            Dublucates = new List<string>();
        }

        public String Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public String FullPath
        {
            get { return _FullPath; }
            set { _FullPath = value; }
        }

        public List<String> Dublucates
        {
            get { return _Dublucates; }
            private set { _Dublucates = value; }
        }

        /// <summary>
        /// Counts only the extra paths, so a name seen once gives 0 and a name seen twice gives 1.
        /// </summary>
        public int DublucatesCount
        {
            get
            {
                return Dublucates.Count;
            }
        }
    }
}
