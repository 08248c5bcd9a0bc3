/*
 * Holds the building options that Frm_options sends through options_added: a source number (0, 1
 * or 2, one for each radio button) and four text values. As a struct, each handler gets its own
 * copy, and a default value has source 0 and null texts.
 */
namespace ValneRen
{
    public struct options
    {
        private int int_source;
        public int Building_Source
        {
            get { return int_source; }
            set { int_source = value; }
        }

        private string _case1;

        public string Building_case1
        {
            get { return _case1; }
            set { _case1 = value; }
        }

        private string _case2;

        public string Building_case2
        {
            get { return _case2; }
            set { _case2 = value; }
        }

       private string _case3;

        public string Building_case3
        {
            get { return _case3; }
            set { _case3 = value; }
        }

       private string _case4;

        public string Building_case4
        {
            get { return _case4; }
            set { _case4 = value; }
        }
        

    }
}
