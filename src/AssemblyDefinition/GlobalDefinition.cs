namespace AssemblyDefinition {
    class GlobalDefinition {
        private const string _this_year = "2015";
        private const string _filever_major = "8";
        private const string _filever_minor = "1";
        private const string _filever_revision = "0";
        private const string _filever_build_number = "0188";

        private const string _prodver_major = "8";
        private const string _prodver_minor = "1";
        private const string _prodver_revision = "0";
        private const string _prodver_build_number = "0188";

        private const string _product_name = "EDIUS";
        private const string str_copyright_year = "2013-2015";

        public const string company_name = "Contoso Media Ltd.";
        /// <summary>
        /// Joins the parts in major.minor.revision.build order, giving "8.1.0.0188". The build part
        /// keeps its leading zero because it is text, not a number.
        /// </summary>
        public const string file_version =
            _filever_major + "." +
            _filever_minor + "." +
            _filever_revision + "." +
            _filever_build_number;

        public const string product_name = _product_name;
        /// <summary>
        /// Built the same way from separate product parts, so it can differ from file_version.
        /// </summary>
        public const string product_version =
            _prodver_major + "." +
            _prodver_minor + "." +
            _prodver_revision + "." +
            _prodver_build_number;
        public const string legal_trademarks=
            "EDIUS is a registered trademark of Contoso Media Ltd.";
        public const string legal_copyright=
            "Copyright (C) " + str_copyright_year + " Contoso Media Ltd. All rights reserved.";
        public const string file_description =
            "Plug-in for Google Drive";
    }
}
