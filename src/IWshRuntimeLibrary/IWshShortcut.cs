namespace IWshRuntimeLibrary
{
    /// <summary>
    /// Type equivalence matches this interface to the COM shortcut object by its GUID, so no
    /// separate interop assembly is needed.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [System.Reflection.DefaultMemberAttribute("FullName")]
    public interface IWshShortcut
    {
        string TargetPath
        {
            // The getter and setter share one dispatch ID, which must match the COM object's ID
            // for this property.
            [System.Runtime.InteropServices.DispIdAttribute(1005)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1005)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        string WorkingDirectory
        {
            [System.Runtime.InteropServices.DispIdAttribute(1007)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1007)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The shortcut is written only when Save is called, so property changes made before then
        /// are not stored until that call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2001)]
        void Save();
    }
}
