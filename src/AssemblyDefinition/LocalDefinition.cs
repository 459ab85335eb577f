namespace AssemblyDefinition {
    class LocalDefinition {
        public const string copyright_year="2013";

        public const string description="Plug-in for Google Drive";
    }
}
