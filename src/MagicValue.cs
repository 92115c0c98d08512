namespace RemoteplayUI
{
    /// <summary>
    /// Opaque names of the streaming library, its exports, the preloaded system libraries and the
    /// single-instance mutex. Program.cs joins some of them, and appends decimal digits to others,
    /// to build the export names. M_121 is appended to the start-up folder, so it begins with a
    /// path separator.
    /// </summary>
    internal static class MagicValue
    {
        public const string M_076 = "YUkgq";
        public const string M_10C = "q9HBY";
        public const string M_112 = "W5qH";
        public const string M_113 = "ADG2";
        public const string M_114 = "PYjCT4";
        public const string M_116 = "EJAn7q";
        public const string M_117 = "cEXHQH";
        public const string M_118 = "zNcP";
        public const string M_119 = "HvjB5D";
        public const string M_11a = "U3X3S";
        public const string M_11b = "qLAGA8";
        public const string M_11c = "EWFbz";
        public const string M_11d = "d65N";
        public const string M_11e = "m6d7";
        public const string M_120 = "Sfcw";
        public const string M_121 = "\\Rcxakp";
        public const string M_122 = "vZr5Ss";
        public const string M_123 = "Zh3YE";
        public const string M_124 = "Gmf8";
        public const string M_127 = "zfQv";
        public const string M_12a = "FUFK";
        public const string M_12b = "NXGs";
        public const string M_12c = "EtxGxe";
        public const string M_12d = "q7FjA";
        public const string M_12e = "sat56H";
        public const string M_12f = "wcRjF6";
        public const string M_130 = "zzJQ";
        public const string M_131 = "G9rrd2";
        public const string M_132 = "xAzV9";
        public const string M_133 = "HcGZw";
        public const string M_134 = "dRzHX2";
        public const string M_135 = "vnDX";
        public const string M_136 = "KPUhZP";
        public const string M_137 = "CWkj";
        public const string M_138 = "dsHZzN";
        public const string M_139 = "yxZvS";
        public const string M_13b = "NFEhra";
        public const string M_13c = "HLZS";
        public const string M_13d = "tXJQFW";
        public const string M_13e = "GL6tj";
        public const string M_13f = "gm6N";
        public const string M_142 = "fFT6";
        public const string M_147 = "YPgzj";
        public const string M_149 = "AKhR";
        public const string M_14b = "AeFYt";
        public const string M_14c = "MFRrJ";
        public const string M_14e = "j4EFE";
        public const string M_14f = "GvS7";
        public const string M_151 = "NftCZy";
        public const string M_152 = "A9pHGQ";
        public const string M_156 = "KMqhn";
        public const string M_158 = "EcNSKF";
        public const string M_15a = "Dkrj";
        public const string M_15e = "EdQGt";
        public const string M_15f = "xnF3";
    }
}
