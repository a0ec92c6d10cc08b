/*
 * Holds two plain data structs, both internal to this assembly because they have no access
 * modifier. Parameter mixes int, string and Bitmap fields with a printer name, and nests one
 * RSParameter of eight strings.
 */
namespace NorviTra.Hepler
{
    struct RSParameter
    {
        public string t;
        public string p;
        public string v;
        public string n;
        public string e;
        public string a;
        public string c;
        public string s;
    }

    struct Parameter
    {
        public int RR;
        public int SZ;
        public string JM;
        public string MC;
        public string PM;
        public int PW;
        public string JZ;
        public int X;
        public int Y;
        public string LR;
        /// <summary>
        /// Copying a Parameter copies only this reference, so every copy points to the same Bitmap.
        /// </summary>
        public System.Drawing.Bitmap Data;
        public string FO;
        public string GB;
        public string RF;
        public string FD;
        public RSParameter RS;
        public string PrinterName;
    }
}
