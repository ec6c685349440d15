/*
 * COM interop declarations for Windows Media file headers. WM.CreateEditor calls WMCreateEditor in
 * WMVCore.dll and hands back an IWMMetadataEditor, which can open, flush and close a file.
 * IWMHeaderInfo3 declares calls that list, read, add, change and delete header attributes, and
 * that handle markers, scripts and codec info. IWMHeaderInfo_Bool and IWMHeaderInfo_String share
 * one GUID, so both are typed views of the same native interface. Each fixes how
 * GetAttributeByName marshals its value argument, as a Win32 BOOL or as a UTF-16 string. COM
 * dispatches by vtable position, so the declared order of every method must match the native
 * order.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Text;

namespace Zalnodor {
    //以下WMマクロインターフェースの宣言：
    /// <summary>
    /// WMT_ATTR_DATATYPE
    /// </summary>
    public enum WMT_ATTR_DATATYPE
    {
        /// <summary>WMT_TYPE_DWORD</summary>
        WMT_TYPE_DWORD,
        /// <summary>WMT_TYPE_STRING</summary>
        WMT_TYPE_STRING,
        /// <summary>WMT_TYPE_BINARY</summary>
        WMT_TYPE_BINARY,
        /// <summary>WMT_TYPE_BOOL</summary>
        WMT_TYPE_BOOL,
        /// <summary>WMT_TYPE_QWORD</summary>
        WMT_TYPE_QWORD,
        /// <summary>WMT_TYPE_WORD</summary>
        WMT_TYPE_WORD,
        /// <summary>WMT_TYPE_GUID</summary>
        WMT_TYPE_GUID
    };

    //WMマクロインターフェース：アンマネージドコードの運用:メソッドの宣言
    /// <summary>
    /// IWMMetadataEditor interface
    /// </summary>
    [
    ComImport,
    Guid("96406BD9-2B2B-11d3-B36B-00C04F6108FF"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface IWMMetadataEditor
    {
        /// <summary>
        /// Open
        /// </summary>
        /// <param name="pwszFilename"></param>
        void Open([In, MarshalAs(UnmanagedType.LPWStr)]     string pwszFilename);

        /// <summary>
        /// Close
        /// </summary>
        void Close();

        /// <summary>
        /// Flush
        /// </summary>
        void Flush();
    };

    /// <summary>
    /// IWMHeaderInfo3 interface
    /// </summary>
    [
    ComImport,
    Guid("15CC68E3-27CC-4ecd-B222-3F5D02D80BD5"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
    ]

    public interface IWMHeaderInfo3
    {
        /// <summary>
        /// GetAttributeCount
        /// </summary>
        /// <param name="wStreamNum"></param>
        /// <param name="pcAttributes"></param>
        void GetAttributeCount([In]                                      ushort wStreamNum,
                                     out                                 ushort pcAttributes);
        /// <summary>
        /// GetAttributeByIndex
        /// </summary>
        /// <param name="wIndex"></param>
        /// <param name="pwStreamNum"></param>
        /// <param name="pwszName"></param>
        /// <param name="pcchNameLen"></param>
        /// <param name="pType"></param>
        /// <param name="pValue"></param>
        /// <param name="pcbLength"></param>
        void GetAttributeByIndex([In]                                        ushort wIndex,
                                 [In,    Out]                            ref ushort pwStreamNum,
                                 [Out,   MarshalAs(UnmanagedType.LPWStr)]     StringBuilder pwszName,
                                 [In,    Out]                            ref ushort pcchNameLen,
                                 out                                          WMT_ATTR_DATATYPE pType,
                                 IntPtr pValue,
                                 [In,    Out]                            ref ushort pcbLength);
        /// <summary>
        /// GetAttributeByName
        /// </summary>
        /// <param name="pwStreamNum"></param>
        /// <param name="pszName"></param>
        /// <param name="pType"></param>
        /// <param name="pValue"></param>
        /// <param name="pcbLength"></param>
        void GetAttributeByName([In, Out]                                 ref ushort pwStreamNum,
                                     [In,    MarshalAs(UnmanagedType.LPWStr)] string pszName,
                                     out                                      WMT_ATTR_DATATYPE pType,
                                     IntPtr pValue,
                                [In, Out]                                ref ushort pcbLength);

        /// <summary>
        /// SetAttribute
        /// </summary>
        /// <param name="wStreamNum"></param>
        /// <param name="pszName"></param>
        /// <param name="Type"></param>
        /// <param name="pValue"></param>
        /// <param name="cbLength"></param>
        void SetAttribute([In]                                      ushort wStreamNum,
                               [In,    MarshalAs(UnmanagedType.LPWStr)] string pszName,
                               [In]                                         WMT_ATTR_DATATYPE Type,
                               IntPtr pValue,
                               [In]                                         ushort cbLength);

        /// <summary>
        /// GetMarkerCount
        /// </summary>
        /// <param name="pcMarkers"></param>
        void GetMarkerCount(out ushort pcMarkers);

        /// <summary>
        /// GetMarker
        /// </summary>
        /// <param name="wIndex"></param>
        /// <param name="pwszMarkerName"></param>
        /// <param name="pcchMarkerNameLen"></param>
        /// <param name="pcnsMarkerTime"></param>
        void GetMarker([In]                                         ushort wIndex,
                       [Out,   MarshalAs(UnmanagedType.LPWStr)]     StringBuilder pwszMarkerName,
                       [In,    Out]                            ref ushort pcchMarkerNameLen,
                       out                                          ulong pcnsMarkerTime);
        /// <summary>
        /// AddMarker
        /// </summary>
        /// <param name="pwszMarkerName"></param>
        /// <param name="cnsMarkerTime"></param>
        void AddMarker([In, MarshalAs(UnmanagedType.LPWStr)]        string pwszMarkerName,
                       [In]                                         ulong cnsMarkerTime);

        /// <summary>
        /// RemoveMarker
        /// </summary>
        /// <param name="wIndex"></param>
        void RemoveMarker([In]                                      ushort wIndex);

        /// <summary>
        /// GetScriptCount
        /// </summary>
        /// <param name="pcScripts"></param>
        void GetScriptCount( out                                    ushort pcScripts);

        /// <summary>
        /// GetScript
        /// </summary>
        /// <param name="wIndex"></param>
        /// <param name="pwszType"></param>
        /// <param name="pcchTypeLen"></param>
        /// <param name="pwszCommand"></param>
        /// <param name="pcchCommandLen"></param>
        /// <param name="pcnsScriptTime"></param>
        void GetScript([In]                                         ushort wIndex,
                       [Out,   MarshalAs(UnmanagedType.LPWStr)]     StringBuilder pwszType,
                       [In,    Out]                            ref  ushort pcchTypeLen,
                       [Out,   MarshalAs(UnmanagedType.LPWStr)]     StringBuilder pwszCommand,
                       [In,    Out]                            ref  ushort pcchCommandLen,
                       out                                          ulong pcnsScriptTime);
        /// <summary>
        /// AddScript
        /// </summary>
        /// <param name="pwszType"></param>
        /// <param name="pwszCommand"></param>
        /// <param name="cnsScriptTime"></param>
        void AddScript([In,   MarshalAs(UnmanagedType.LPWStr)]      string pwszType,
                       [In,   MarshalAs(UnmanagedType.LPWStr)]      string pwszCommand,
                       [In]                                         ulong cnsScriptTime);

        /// <summary>
        /// RemoveScript
        /// </summary>
        /// <param name="wIndex"></param>
        void RemoveScript([In]                                      ushort wIndex);

        /// <summary>
        /// GetCodecInfoCount
        /// </summary>
        /// <param name="pcCodecInfos"></param>
        void GetCodecInfoCount(out                                  uint pcCodecInfos);

        /// <summary>
        /// GetCodecInfo
        /// </summary>
        /// <param name="wIndex"></param>
        /// <param name="pcchName"></param>
        /// <param name="pwszName"></param>
        /// <param name="pcchDescription"></param>
        /// <param name="pwszDescription"></param>
        /// <param name="pCodecType"></param>
        /// <param name="pcbCodecInfo"></param>
        /// <param name="pbCodecInfo"></param>
        void GetCodecInfo([In]                                          uint wIndex,
                          [In,    Out]                                  ref ushort pcchName,
                          [Out,   MarshalAs(UnmanagedType.LPWStr)]          StringBuilder pwszName,
                          [In,    Out]                                  ref ushort pcchDescription,
                          [Out,   MarshalAs(UnmanagedType.LPWStr)]          StringBuilder pwszDescription,
                          out                                               WMT_CODEC_INFO_TYPE pCodecType,
                          [In,    Out]                                  ref ushort pcbCodecInfo,
                          [Out,   MarshalAs(UnmanagedType.LPArray)]         byte[] pbCodecInfo);

        /// <summary>
        /// GetAttributeCountEx
        /// </summary>
        /// <param name="wStreamNum"></param>
        /// <param name="pcAttributes"></param>
        void GetAttributeCountEx([In]                                   ushort wStreamNum,
                                 out                                    ushort pcAttributes);

        /// <summary>
        /// GetAttributeIndices
        /// </summary>
        /// <param name="wStreamNum"></param>
        /// <param name="pwszName"></param>
        /// <param name="pwLangIndex"></param>
        /// <param name="pwIndices"></param>
        /// <param name="pwCount"></param>
        void GetAttributeIndices([In]                                              ushort wStreamNum,
                                                [In, MarshalAs(UnmanagedType.LPWStr)]   string pwszName,
                                 IntPtr                                         pwLangIndex,
                                 [Out, MarshalAs(UnmanagedType.LPArray)]            ushort[] pwIndices,
                    [In, Out] ref                                               ushort pwCount);

        /// <summary>
        /// GetAttributeByIndexEx
        /// </summary>
        /// <param name="wStreamNum"></param>
        /// <param name="wIndex"></param>
        /// <param name="pwszName"></param>
        /// <param name="pwNameLen"></param>
        /// <param name="pType"></param>
        /// <param name="pwLangIndex"></param>
        /// <param name="pValue"></param>
        /// <param name="pdwDataLength"></param>
        void GetAttributeByIndexEx([In]                                    ushort wStreamNum,
                                   [In]                                    ushort wIndex,
                                   [Out,    MarshalAs(UnmanagedType.LPWStr)]     StringBuilder pwszName,
                              [In, Out] ref                                 ushort pwNameLen,
                                   out                                          WMT_ATTR_DATATYPE pType,
                                   out                                     ushort pwLangIndex,
                                   IntPtr pValue,
                              [In, Out] ref                                   uint pdwDataLength);
        /// <summary>
        /// ModifyAttribute
        /// </summary>
        /// <param name="wStreamNum"></param>
        /// <param name="wIndex"></param>
        /// <param name="Type"></param>
        /// <param name="wLangIndex"></param>
        /// <param name="pValue"></param>
        /// <param name="dwLength"></param>
        void ModifyAttribute([In]                                   ushort wStreamNum,
                             [In]                                   ushort wIndex,
                             [In]                                   WMT_ATTR_DATATYPE Type,
                             [In]                                   ushort wLangIndex,
                             IntPtr pValue,
                             [In]                                   uint dwLength);

        /// <summary>
        /// AddAttribute
        /// </summary>
        /// <param name="wStreamNum"></param>
        /// <param name="pszName"></param>
        /// <param name="pwIndex"></param>
        /// <param name="Type"></param>
        /// <param name="wLangIndex"></param>
        /// <param name="pValue"></param>
        /// <param name="dwLength"></param>
        void AddAttribute([In]                                  ushort wStreamNum,
                          [In, MarshalAs(UnmanagedType.LPWStr)] string pszName,
                          out                                   ushort pwIndex,
                          [In]                                  WMT_ATTR_DATATYPE Type,
                          [In]                                  ushort wLangIndex,
                          IntPtr pValue,
                          [In]                                  uint dwLength);
        /// <summary>
        /// DeleteAttribute
        /// </summary>
        /// <param name="wStreamNum"></param>
        /// <param name="wIndex"></param>
        void DeleteAttribute([In]                               ushort wStreamNum,
                             [In]                               ushort wIndex);

        /// <summary>
        /// AddCodecInfo
        /// </summary>
        /// <param name="pwszName"></param>
        /// <param name="pwszDescription"></param>
        /// <param name="codecType"></param>
        /// <param name="cbCodecInfo"></param>
        /// <param name="pbCodecInfo"></param>
        void AddCodecInfo(  [In, MarshalAs(UnmanagedType.LPWStr)]    string pwszName,
                            [In, MarshalAs(UnmanagedType.LPWStr)]    string pwszDescription,
                            [In]                                        WMT_CODEC_INFO_TYPE codecType,
                            [In]                                        ushort cbCodecInfo,
                            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)]  byte[] pbCodecInfo);

    };

    /// <summary>
    /// WMT_CODEC_INFO_TYPE
    /// </summary>
    public enum WMT_CODEC_INFO_TYPE : uint
    {
        /// <summary>WMT_CODECINFO_AUDIO</summary>
        WMT_CODECINFO_AUDIO = 0,
        /// <summary>WMT_CODECINFO_VIDEO</summary>
        WMT_CODECINFO_VIDEO = 1,
        /// <summary>WMT_CODECINFO_UNKNOWN</summary>
        WMT_CODECINFO_UNKNOWN = 0xffffffff,
    };

    //WMGetAttributeByName ブール値メソッドのオーバーロード
    /// <summary>
    /// IWMHeaderInfo_Bool interface
    /// </summary>
    [
    ComImport,
    Guid("96406BDA-2B2B-11d3-B36B-00C04F6108FF"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface IWMHeaderInfo_Bool
    {
        /// <summary>
        /// Placeholder for the first slot after IUnknown's three methods, where IWMHeaderInfo3
        /// above declares GetAttributeCount. The runtime calls through the slot position, not the
        /// name, so this entry keeps GetAttributeByName at the right offset.
        /// </summary>
        void _DummyMethod001();
        /// <summary>
        /// Placeholder at GetAttributeByIndex's position in IWMHeaderInfo3's order. Removing or
        /// reordering either placeholder would send GetAttributeByName calls to a different native
        /// function.
        /// </summary>
        void _DummyMethod002();
        /// <summary>
        /// PreserveSig returns the native HRESULT as a UInt32 instead of turning a failure into an
        /// exception, so the caller must check it: zero is success, and failure codes have the top
        /// bit set. This view marshals the value as a 4-byte Win32 BOOL into refValue. The stream
        /// number and pcbLength go in and come back by reference.
        /// </summary>
        [PreserveSig]
        UInt32 GetAttributeByName(
                                 [In, Out]                              ref ushort pwStreamNum,
                                 [In, MarshalAs(UnmanagedType.LPWStr)]      string pszName,
                                 out                                        WMT_ATTR_DATATYPE pType,
                                 [MarshalAs(UnmanagedType.Bool)]        out bool refValue,
                                 [In, Out]                              ref ushort pcbLength);
        /// <summary>
        /// First of nine trailing placeholders, at SetAttribute's position in IWMHeaderInfo3's
        /// order. They come after GetAttributeByName, so its offset doesn't depend on them, but
        /// they keep this declaration as long as the native interface.
        /// </summary>
        void _DummyMethod003();
        /// <summary>
        /// Slot of GetMarkerCount in that order.
        /// </summary>
        void _DummyMethod004();
        /// <summary>
        /// Slot of GetMarker in that order.
        /// </summary>
        void _DummyMethod005();
        /// <summary>
        /// Slot of AddMarker in that order.
        /// </summary>
        void _DummyMethod006();
        /// <summary>
        /// Slot of RemoveMarker in that order.
        /// </summary>
        void _DummyMethod007();
        /// <summary>
        /// Slot of GetScriptCount in that order.
        /// </summary>
        void _DummyMethod008();
        /// <summary>
        /// Slot of GetScript in that order.
        /// </summary>
        void _DummyMethod009();
        /// <summary>
        /// Slot of AddScript in that order.
        /// </summary>
        void _DummyMethod010();
        /// <summary>
        /// Slot of RemoveScript, the last of the twelve methods that IWMHeaderInfo3 declares before
        /// its codec-info members.
        /// </summary>
        void _DummyMethod011();
    }

    //WMGetAttributeByName string メソッドのオーバーロード
    /// <summary>
    /// IWMHeaderInfo_String interface
    /// </summary>
    [
    ComImport,
    Guid("96406BDA-2B2B-11d3-B36B-00C04F6108FF"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface IWMHeaderInfo_String
    {
        /// <summary>
        /// Same placeholder as in IWMHeaderInfo_Bool, at GetAttributeCount's position. This
        /// interface has the same GUID, so the two declarations must keep identical slot layouts.
        /// </summary>
        void _DummyMethod001();
        /// <summary>
        /// Placeholder at GetAttributeByIndex's position; keeps GetAttributeByName in the third
        /// slot after IUnknown.
        /// </summary>
        void _DummyMethod002();
        /// <summary>
        /// Also PreserveSig, so failures come back as a UInt32 HRESULT instead of an exception.
        /// Here the value is marshalled into a StringBuilder as a UTF-16 buffer. pcbLength carries
        /// a buffer size in and the value's size out, while the builder's capacity sets how much
        /// native memory the marshaller provides, so the caller must keep the two consistent.
        /// </summary>
        [PreserveSig]
        UInt32 GetAttributeByName([In,    Out]          ref ushort pwStreamNum,
                                  [In,    MarshalAs(UnmanagedType.LPWStr)]    string pszName,
                                  out                     WMT_ATTR_DATATYPE pType,
                                  [MarshalAs(UnmanagedType.LPWStr)] StringBuilder refValue,
                                  [In,    Out]          ref ushort pcbLength);
        /// <summary>
        /// Trailing placeholder at SetAttribute's position, as in IWMHeaderInfo_Bool.
        /// </summary>
        void _DummyMethod003();
        /// <summary>
        /// Slot of GetMarkerCount in the IWMHeaderInfo3 order.
        /// </summary>
        void _DummyMethod004();
        /// <summary>
        /// Slot of GetMarker in that order.
        /// </summary>
        void _DummyMethod005();
        /// <summary>
        /// Slot of AddMarker in that order.
        /// </summary>
        void _DummyMethod006();
        /// <summary>
        /// Slot of RemoveMarker in that order.
        /// </summary>
        void _DummyMethod007();
        /// <summary>
        /// Slot of GetScriptCount in that order.
        /// </summary>
        void _DummyMethod008();
        /// <summary>
        /// Slot of GetScript in that order.
        /// </summary>
        void _DummyMethod009();
        /// <summary>
        /// Slot of AddScript in that order.
        /// </summary>
        void _DummyMethod010();
        /// <summary>
        /// Slot of RemoveScript; this view ends here, as IWMHeaderInfo_Bool does.
        /// </summary>
        void _DummyMethod011();
    }




    /// <summary>
    /// WMHeaderInfo extension class
    /// </summary>
    static public class WM
    {

        //以下、Win32ライブラリを使用
        //WMによるメタデータ取得は、マルチスレッドでは失敗するケースがあるので
        //シングルスレッドで運用することを強く推奨します。
        [DllImport("WMVCore.dll", EntryPoint="WMCreateEditor", CharSet=CharSet.Unicode, ExactSpelling=true,
             CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int CreateEditor([MarshalAs(UnmanagedType.Interface)] out IWMMetadataEditor ppEditor);


    }

    

}
