/*
 * Declares the COM interop types for driving the BarTender automation server: enums whose values
 * travel as 32-bit integers, plus interfaces whose members the runtime dispatches to the COM
 * object rather than running managed code. A caller gets the Formats collection from the
 * application, opens a Format, and fills named substrings. It then prints or exports that format,
 * closes it with a save option, and finally quits the application. Because Application carries
 * CoClass, writing new Application() creates an ApplicationClass instance. TypeIdentifier lets
 * these embedded types match others with the same GUID.
 */
#region ---- dependencies ----
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
#endregion
namespace BarTender {
	// BarTender.BtColors  
	// helpstring: Specifies a color depth
	[TypeIdentifier("d58562c1-e51b-11cf-8941-00a024a9083f", "BarTender.BtColors")]
	public enum BtColors {
		btColorsMono = 0,  // Monochrome (1-bit color)
		btColors16 = 1,  // Sixteen Colors (4-bit color)
		btColors256 = 2,  // 256 Colors (8-bit color)
		/// <summary>
		/// The numbers are marshaled as I4, so they must equal the server's own values; 24-bit is
		/// 4, not 3.
		/// </summary>
		btColors24Bit = 4  // 24 Bit color (16,777,216 colors)
	};
	// BarTender.BtPrintResult  
	// helpstring: Specifies a returned Print or Export status
	[TypeIdentifier("d58562c1-e51b-11cf-8941-00a024a9083f", "BarTender.BtPrintResult")]
	public enum BtPrintResult {
		/// <summary>
		/// ExportPrintPreviewToImage returns this enum, while PrintOut returns a plain int.
		/// </summary>
		btSuccess = 0,  // Print or Export succeeded
		btTimeout = 1,  // Print or Export timed out
		btFailure = 2,  // Print or Export failed
	};
	// BarTender.BtSaveOptions  
	// helpstring: Specifies save settings for formats
	[TypeIdentifier("d58562c1-e51b-11cf-8941-00a024a9083f", "BarTender.BtSaveOptions")]
	public enum BtSaveOptions {
		/// <summary>
		/// Zero is the default for both Quit and Close, so callers that omit the argument get the
		/// prompt.
		/// </summary>
		btPromptSave = 0,  // Prompt user to save Formats with changes
		btDoNotSaveChanges = 1,  // Quit Formats without saving
		btSaveChanges = 2  // Saves Formats
	};

	// BarTender.IBtApplication  
	// helpstring: Application object for BarTender
	[TypeIdentifier, Guid("75248841-42D0-11D2-B7D3-00104B639F6F"), ComImport]
	public interface IBtApplication
	{
	    /// <summary>
	    /// Read-only entry point to the collection that opens format files.
	    /// </summary>
	    [DispId(3)]
	    Formats Formats { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)][DispId(3)] get; }

	    /// <summary>
	    /// Passing no argument falls back to btPromptSave.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	    [DispId(9)]
	    void Quit([In] [MarshalAs(UnmanagedType.I4)] BtSaveOptions SaveChanges = BtSaveOptions.btPromptSave);
	}
	// BarTender.IBtFormat  
	// helpstring: A single format instance open in the BarTender application
	[TypeIdentifier, Guid("A27F12A1-4305-11D2-BE48-004005A04EDF"), ComImport]
	public interface IBtFormat
	{
	    /// <summary>
	    /// The option reaches the server as an I4 integer, so any BtSaveOptions value must match a
	    /// server value.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	    [DispId(5)]
	    void Close([MarshalAs(UnmanagedType.I4)] BtSaveOptions SaveChanges = BtSaveOptions.btPromptSave);

	    /// <summary>
	    /// Both flags are sent as VARIANT_BOOL and default to false.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	    [DispId(17)]
	    int PrintOut([In] [MarshalAs(UnmanagedType.VariantBool)] bool ShowStatusWindow = false, [In] [MarshalAs(UnmanagedType.VariantBool)] bool ShowPrintDialog = false);

	    /// <summary>
	    /// Both the name and the value are passed as BSTR strings.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	    [DispId(18)]
	    void SetNamedSubStringValue([In]  [MarshalAs(UnmanagedType.BStr)] String SubStringName, [In]  [MarshalAs(UnmanagedType.BStr)] String Value);

	    /// <summary>
	    /// PrintSetup declares no members, so the returned object exposes nothing callable through
	    /// this interface.
	    /// </summary>
	    [DispId(38)]
	    PrintSetup PrintSetup { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)][DispId(38)] get; }

	    /// <summary>
	    /// Colors, dpi, backgroundColor and SaveOpts all go over as I4 integers. IncludeMargins
	    /// defaults to false and IncludeBorder to true. Messages is an out interface whose declared
	    /// default is null.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	    [DispId(53)]
	    BtPrintResult ExportPrintPreviewToImage([In]  [MarshalAs(UnmanagedType.BStr)] String Directory, [In]  [MarshalAs(UnmanagedType.BStr)] String FileNameTemplate, [In]  [MarshalAs(UnmanagedType.BStr)] String FileType, [In] [MarshalAs(UnmanagedType.I4)] BtColors Colors, [In]  [MarshalAs(UnmanagedType.I4)] int dpi, [In]  [MarshalAs(UnmanagedType.I4)] int backgroundColor, [In] [MarshalAs(UnmanagedType.I4)] BtSaveOptions SaveOpts, [In] [Optional] [DefaultParameterValue(false)] [MarshalAs(UnmanagedType.VariantBool)] bool IncludeMargins, [In] [Optional] [DefaultParameterValue(true)] [MarshalAs(UnmanagedType.VariantBool)] bool IncludeBorder, [Optional] [DefaultParameterValue(null)] [MarshalAs(UnmanagedType.Interface)] out Messages Messages);
	}
	// BarTender.IBtFormats  
	// helpstring: A collection of formats
	[TypeIdentifier, Guid("66E43561-4379-11D2-B7D3-00104B639F6F"), ComImport]
	public interface IBtFormats : IEnumerable
	{
	    /// <summary>
	    /// CloseOutFirstFormat defaults to false, and UsePrinter defaults to an empty string passed
	    /// as a BSTR.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	    [return: MarshalAs(UnmanagedType.Interface)]
	    [DispId(4)]
	    Format Open([In]  [MarshalAs(UnmanagedType.BStr)] String FileName, [In] [MarshalAs(UnmanagedType.VariantBool)] bool CloseOutFirstFormat = false, [In]  [MarshalAs(UnmanagedType.BStr)] String UsePrinter = "");
	}
	// BarTender.Application
	[TypeIdentifier, Guid("75248841-42D0-11D2-B7D3-00104B639F6F"), CoClass(typeof(ApplicationClass)), ComImport]
	public interface Application : IBtApplication {}
	// BarTender.Formats
	[TypeIdentifier, Guid("66E43561-4379-11D2-B7D3-00104B639F6F"), ComImport]
	public interface Formats : IBtFormats {}
	// BarTender.Format
	[TypeIdentifier, Guid("A27F12A1-4305-11D2-BE48-004005A04EDF"), ComImport]
	public interface Format : IBtFormat {}
	// BarTender.PrintSetup
	[TypeIdentifier, Guid("C35295CA-7A00-4FDC-8A24-D9C680E82CF0"), ComImport]
	public interface PrintSetup {}
	// BarTender.Messages
	[TypeIdentifier, Guid("365EE8DD-7FBD-44CC-8BCA-FF81E54FDF9B"), ComImport]
	public interface Messages {}
}
