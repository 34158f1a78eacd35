/*
 * Declares managed views of the host's COM interfaces, marshaling rules and DISPIDs, so the add-in
 * can call the host and be called by it without a separate interop assembly. The host starts the
 * add-in through IZAddinServer.InitSelf, handing it a ZAddinSite. From the site the add-in reaches
 * IZBaseApp (active document, environment manager) and creates a ZCommandHandler. It registers
 * that handler with ZEnvironmentMgr.AddCommand and is then called back through the OnClick and
 * OnUpdate events.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
 

namespace interop.ICApiIronCAD
{
    /// <summary>
    /// Declared InterfaceIsIUnknown, so calls go only through the vtable, whose slots follow
    /// declaration order; swapping InitSelf and DeInitSelf would make the host call the wrong
    /// method. Addin implements it, and its InitSelf stores the site before anything else reads it.
    /// </summary>
    [Guid("2C08D687-3532-4F9B-812D-A381306D53A1")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeIdentifier]
    public interface IZAddinServer
    {
        /// <summary>
        /// InternalCall with the Runtime code type gives no managed body; the runtime forwards each
        /// call through COM. In marks the site as passed only into the add-in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InitSelf([MarshalAs(UnmanagedType.Interface), In] ZAddinSite piAddinSite);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DeInitSelf();
    }

    /// <summary>
    /// No InterfaceType is given, so the interface is dual: managed code binds by vtable, and the
    /// DispIds serve late-bound callers.
    /// </summary>
    [Guid("A5B9AF7D-228B-4ED1-BA42-D51318F7EA20")]
    [TypeIdentifier]
    [ComImport()]
    public interface IZBaseApp
    {
        /// <summary>
        /// ActiveDoc can be read and written; Addin.GetActiveDoc reads it and treats null as no
        /// open document, in which case the click handler shows no form.
        /// </summary>
        [DispId(5)]
        IZDoc ActiveDoc
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(5)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }


        /// <summary>
        /// Read-only; InitSelf uses it to register the command, which must already exist from
        /// CreateCommandHandler.
        /// </summary>
        [DispId(12)]
        ZEnvironmentMgr EnvironmentMgr
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [Guid("408F2326-F171-443B-A9EF-4AB250A2B1A8")]
    [ComImport()]
    [TypeIdentifier]
    public interface IZDoc
    {
 
        /// <summary>
        /// Returned as a BSTR, which the marshaler turns into a managed string.
        /// </summary>
        [DispId(5)]
        string Name
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// This form of TypeIdentifier (scope plus full name) lets the enum match the host's type by
    /// identity rather than by assembly.
    /// </summary>
    [TypeIdentifier("0C40AF17-BFB7-4746-B9E6-AE387A3FDDEF", "interop.ICApiIronCAD.eZElementType")]
    public enum eZElementType
    {
        /// <summary>
        /// Values are numbered implicitly from 0 in declaration order, so Z_ELEMENT_PART is 1 and
        /// Z_ELEMENT_ASSEMBLY is 2. Inserting or reordering a member shifts every later value and
        /// misreads the numbers the host sends.
        /// </summary>
        Z_ELEMENT_UNKNOWN,
        Z_ELEMENT_PART,
        Z_ELEMENT_ASSEMBLY,
        Z_ELEMENT_FEATURE_COMPOUND,
        Z_ELEMENT_FEATURE_EXTRUDE,
        Z_ELEMENT_FEATURE_SWEEP,
        Z_ELEMENT_FEATURE_SPIN,
        Z_ELEMENT_FEATURE_LOFT,
        Z_ELEMENT_FEATURE_BLEND,
        Z_ELEMENT_FEATURE_CHAMFER,
        Z_ELEMENT_FEATURE_BREP,
        Z_ELEMENT_FEATURE_SHELL,
        Z_ELEMENT_FEATURE_RULE_SURFACE,
        Z_ELEMENT_FEATURE_EDGE_SURFACE,
        Z_ELEMENT_FEATURE_MESH_SURFACE,
        Z_ELEMENT_FEATURE_SPIN_SURFACE,
        Z_ELEMENT_FEATURE_LOFT_SURFACE,
        Z_ELEMENT_FEATURE_SWEEP_SURFACE,
        Z_ELEMENT_WIRE,
        Z_ELEMENT_PROFILE,
        Z_ELEMENT_SHEETMETAL_PART,
        Z_ELEMENT_SHEETMETAL_STOCK,
        Z_ELEMENT_SHEETMETAL_BEND,
        Z_ELEMENT_TECHDWG_VIEW,
        Z_ELEMENT_TECHDWG_BOM,
        Z_ELEMENT_FACET_PART,
        Z_ELEMENT_FEATURE_FILLET_SURFACE,
        Z_ELEMENT_FEATURE_EXTEND_SURFACE,
        Z_ELEMENT_WIRE_PART,
        Z_ELEMENT_PROFILE_PART,
        Z_ELEMENT_SHEETMETAL_PUNCH,
        Z_ELEMENT_SHEETMETAL_FORM,
        Z_ELEMENT_PATTERN,
        Z_ELEMENT_FEATURE_PATCH_SURFACE,
        Z_ELEMENT_FEATURE_FACE_BLEND,
        Z_ELEMENT_FEATURE_DRAFT,
        Z_ELEMENT_FEATURE_SPLIT,
        Z_ELEMENT_TECHDWG_TEXT,
        Z_ELEMENT_SECTION_TOOL,
        Z_ELEMENT_ASSEMBLY_FEAT_CONTAINER,
        Z_ELEMENT_3DPROCESSMODEL,
        Z_ELEMENT_SHEETMETAL_CURVESTOCK,
        Z_ELEMENT_SHEETMETAL_CONIC,
        Z_ELEMENT_SHEETMETAL_LOFT,
        Z_ELEMENT_FEATURE_PATTERN,
        Z_ELEMENT_TECHDWG_TABLE,
        Z_ELEMENT_TECHDWG_REVISION_TBL,
        Z_ELEMENT_TECHDWG_REVISION_TAG,
        /// <summary>
        /// Forty-ninth member, so its value is 48.
        /// </summary>
        Z_ELEMENT_REFERENCE_2D_IMPORT,
    }

    [Guid("69EF5583-A26D-4913-A2F6-DBFF73E1B8A3")]
    [ComImport()]
    [TypeIdentifier]
    public interface IZElement
    {
        /// <summary>
        /// Read-only; the host's number is read as eZElementType, so an unlisted number yields an
        /// unnamed enum value and no exception.
        /// </summary>
        [DispId(1)]
        eZElementType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }

        /// <summary>
        /// Name can be read and set; both directions marshal as BSTR.
        /// </summary>
        [DispId(3)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(3)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
    [Guid("3845C6DA-89D6-43F7-8B10-4BE36E0E758B")]
    [ComImport()]
    [TypeIdentifier]
    public interface IZSceneDoc
    {
       
        /// <summary>
        /// SelectionMgr returns the document's ZSelectionMgr, whose GetSelectedElements yields the
        /// current selection.
        /// </summary>
        [DispId(23)]
        ZSelectionMgr SelectionMgr
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(23)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [Guid("75DCDA23-5D9E-4D01-8049-2CFC7A1D40F9")]
    [TypeIdentifier]
    [ComImport()]
    public interface IZSceneElement
    {
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Unlink();
    }

    [TypeIdentifier("0C40AF17-BFB7-4746-B9E6-AE387A3FDDEF", "interop.ICApiIronCAD._IZCommandEvents_OnClickEventHandler")]
    public delegate void _IZCommandEvents_OnClickEventHandler();

    [TypeIdentifier("0C40AF17-BFB7-4746-B9E6-AE387A3FDDEF", "interop.ICApiIronCAD._IZCommandEvents_OnUpdateEventHandler")]
    public delegate void _IZCommandEvents_OnUpdateEventHandler();

    [Guid("3EF4AD5F-BE10-4A79-868B-CCFFBB2405B8")]
    [TypeIdentifier]
    [ComImport()]
    public interface IZSelectionMgr
    {
        /// <summary>
        /// MarshalAs Struct returns the result as a VARIANT in an object. A SAFEARRAY of VARIANTs
        /// arrives as object[], which Addin.ConvertObjectToElementArray filters to IZElement
        /// entries; for any other shape that method returns null.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSelectedElements();
    }

    /// <summary>
    /// Empty interfaces with their own Guid that inherit all members from IZSelectionMgr; the
    /// host's API uses these Z-prefixed types as parameter and return types.
    /// </summary>
    [Guid("6D503AB3-DE1F-4CA7-9E31-AA430CD36733")]
    [ComImport()]
    [TypeIdentifier]
    public interface ZSelectionMgr : IZSelectionMgr
    {
    }

    [Guid("7A000AA7-92D7-43EC-BD20-A74AF33DC6AE")]
    [ComImport()]
    [TypeIdentifier]
    public interface IZAddinSite
    {
        /// <summary>
        /// Addin.IronCADApp returns this value, or null while no site is stored.
        /// </summary>
        [DispId(1)]
        IZBaseApp Application
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The host makes a command whose button shows the caption.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ZCommandHandler CreateCommandHandler([MarshalAs(UnmanagedType.BStr), In] string caption);
    }

    [Guid("6AA414F2-B300-495A-A744-773079AC51BF")]
    [ComImport()]
    [TypeIdentifier]
    public interface ZAddinSite : IZAddinSite
    {
    }

    [Guid("4A14A842-CDCF-470D-A814-A4D23FFDEDF6")]
    [ComImport()]
    [TypeIdentifier]
    public interface IZCommandHandler
    {
        /// <summary>
        /// A bool on a COM interface marshals as VARIANT_BOOL by default; Addin's OnUpdate handler
        /// sets it to true on every update.
        /// </summary>
        [DispId(1)]
        bool Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Carries no Guid or ComImport; the scope and name in TypeIdentifier identify it. Through it,
    /// the host's command events appear as ordinary .NET events.
    /// </summary>
    [TypeIdentifier("0C40AF17-BFB7-4746-B9E6-AE387A3FDDEF", "interop.ICApiIronCAD._IZCommandEvents_Event")]
    public interface _IZCommandEvents_Event
    {
        /// <summary>
        /// Addin's handler opens the tools form only when an active document exists.
        /// </summary>
        event _IZCommandEvents_OnClickEventHandler OnClick;
        event _IZCommandEvents_OnUpdateEventHandler OnUpdate;
    }

    /// <summary>
    /// Joins the Enabled property and both events, so the one reference held by Addin can set state
    /// and subscribe to clicks.
    /// </summary>
    [Guid("3612CF70-32F2-48FD-A3F0-0911108C1D27")]
    [ComImport()]
    [TypeIdentifier]
    public interface ZCommandHandler : IZCommandHandler, _IZCommandEvents_Event
    {
    }

    [Guid("732422D5-22B5-4CBB-8BDE-75F3CDB6DB65")]
    [ComImport()]
    [TypeIdentifier]
    public interface IZEnvironmentMgr
    {
        /// <summary>
        /// Puts the command's button on the host's toolbar.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddCommand([MarshalAs(UnmanagedType.Interface), In] ZCommandHandler command);
    }

    [Guid("9D3AE416-9133-4109-AE1E-FDD626C9DE15")]
    [ComImport()]
    [TypeIdentifier]
    public interface ZEnvironmentMgr : IZEnvironmentMgr
    {
    }
}

namespace stdole
{
    /// <summary>
    /// IDispatch-only, so every call goes by DispId; DefaultMember and DispId 0 make Handle the
    /// default property. ConvertImage.ImageToPictureDisp casts the result of
    /// AxHost.GetIPictureDispFromPicture to this type.
    /// </summary>
    [DefaultMember("Handle")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
    [TypeIdentifier]
    [ComImport()]
    public interface IPictureDisp
    {
        /// <summary>
        /// Gives the picture's handle as a 32-bit int.
        /// </summary>
        [DispId(0)]
        int Handle
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0)]
            get;
        }
    }
}
