using System;
using System.Runtime.InteropServices;
namespace MultiTermIX
{
    /// <summary>
    /// Defines the collection of termbases held in a termbase repository.
    /// </summary>
    [Guid("19D9CF32-70A8-4144-8917-A9364D029D98"), TypeIdentifier, ComImport]
    public interface ITermbases : System.Collections.IEnumerable
    {
        /// <summary>
        /// Returns a Termbase object from the current Termbases collection.
        /// Termbases object is the interface to the termbase.
        /// </summary>
        Termbase this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            // DispId 0 makes this the collection's default member, so late-bound callers can write
            // Termbases(x). MarshalAs Struct sends the index as a VARIANT, so a number or a name
            // may be passed; which kinds are accepted is up to the server.
            [DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Returns the number of Termbase objects in the current Termbases collection.
        /// </summary>
        int Count
        {
            // Calls through this interface go by vtable slot in declaration order, not by DispId.
            // Adding, removing or reordering members here shifts every later call onto the wrong
            // slot.
            [DispId(1)]
            get;
        }
        /// <summary>
        /// Returns an enumeration object to use to enumerate through the collection.
        /// </summary>
        [DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Creates a new empty termbase on disk based on the specified termbase definition file (xdt).
        /// Returns a Termbase object for the newly-created termbase.
        /// </summary>
        [DispId(4)][return: MarshalAs(UnmanagedType.Interface)]
        Termbase New([In, Optional, MarshalAs(UnmanagedType.BStr)] string TermbaseName, [In, Optional, MarshalAs(UnmanagedType.BStr)] string Description, [In, Optional, MarshalAs(UnmanagedType.BStr)] string TermbaseDefinitionFile, [In, Optional, MarshalAs(UnmanagedType.BStr)] string TermbaseDestinationFilePath);
        /// <summary>
        /// Adds an existing termbase to the Termbases collection.
        /// </summary>
        [DispId(6)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Description);
    }
    /// <summary>
    /// MultiTerm's client application, the root of its automation interface.
    /// </summary>
    [Guid("56D88B13-52EA-4691-9454-B34B73542066"), TypeIdentifier, ComImport]
    public interface Application
    {
        /// <summary>
        /// Returns the local termbase repository.
        /// </summary>
        TermbaseRepository LocalRepository
        {
            [DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// Defines a termbase repository, which holds termbases.
    /// </summary>
    [Guid("60E3303D-1A2B-4A50-AE34-ED153ED7F77C"), TypeIdentifier, ComImport]
    public interface TermbaseRepository
    {
        /// <summary>
        /// Connects to the repository as the given user.
        /// </summary>
        [DispId(1)]
        void Connect([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password);
        /// <summary>
        /// Returns whether the repository is connected.
        /// </summary>
        bool IsConnected
        {
            [DispId(2)]
            get;
        }
        /// <summary>
        /// Returns the collection of termbases held in the repository.
        /// </summary>
        Termbases Termbases
        {
            // Termbases carries the same GUID as ITermbases, so it is that same COM interface and
            // exposes the ITermbases members.
            [DispId(3)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// The Termbases collection, reached through its ITermbases interface.
    /// </summary>
    [Guid("19D9CF32-70A8-4144-8917-A9364D029D98"), TypeIdentifier, ComImport]
    public interface Termbases : ITermbases
    {
    }
    /// <summary>
    /// Defines a termbase.
    /// </summary>
    [Guid("FA6C07A9-3D8E-4B30-8213-9E4C16B398EA"), TypeIdentifier, ComImport]
    public interface Termbase
    {
        /// <summary>
        /// Returns the name of the termbase.
        /// </summary>
        string Name
        {
            // For a BStr return, the marshaler copies the native string into a .NET string and
            // frees the BSTR. Callers never release it themselves.
            [DispId(1)][return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Returns the termbase definition, as its text.
        /// </summary>
        string Definition
        {
            // Same BSTR handling as Name. The whole definition text comes back in one string.
            [DispId(2)][return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
