namespace SolviDex.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SolviDex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup の
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon icomes {
            get {
                object obj = ResourceManager.GetObject("icomes", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   OBSANIX TIP自動制御ソフトウェア OBSANIX NAVIIを検索します。
        /// </summary>
        internal static string ids_AplTitle {
            get {
                return ResourceManager.GetString("ids_AplTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   COMポートを閉じましたを検索します。
        /// </summary>
        internal static string ids_ClosePort {
            get {
                return ResourceManager.GetString("ids_ClosePort", resourceCulture);
            }
        }

        internal static string ids_CompleteSend {
            get {
                return ResourceManager.GetString("ids_CompleteSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   COMポートが切断されましたを検索します。
        /// </summary>
        internal static string ids_DisconnectPort {
            get {
                return ResourceManager.GetString("ids_DisconnectPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   吐出データが異常ですを検索します。
        /// </summary>
        internal static string ids_DispenseDataError {
            get {
                return ResourceManager.GetString("ids_DispenseDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー を検索します。
        /// </summary>
        internal static string ids_Error {
            get {
                return ResourceManager.GetString("ids_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   COMポートとの通信ができませんを検索します。
        /// </summary>
        internal static string ids_FailComPortOpen {
            get {
                return ResourceManager.GetString("ids_FailComPortOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダの作成に失敗しましたを検索します。
        /// </summary>
        internal static string ids_FailMakeForder {
            get {
                return ResourceManager.GetString("ids_FailMakeForder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルをオープンできませんでしたを検索します。
        /// </summary>
        internal static string ids_FailOpenFile {
            get {
                return ResourceManager.GetString("ids_FailOpenFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択したポートにOBSANIXが接続されていません。
        ///逆速制御ユニットの確認をしてください。を検索します。
        /// </summary>
        internal static string ids_FailOpenPort {
            get {
                return ResourceManager.GetString("ids_FailOpenPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   別機種のポートを選択しましたを検索します。
        /// </summary>
        internal static string ids_FailSamePort {
            get {
                return ResourceManager.GetString("ids_FailSamePort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報の取得に失敗しましたを検索します。
        /// </summary>
        internal static string ids_FailToGetVersionInfo {
            get {
                return ResourceManager.GetString("ids_FailToGetVersionInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送信できませんでした！を検索します。
        /// </summary>
        internal static string ids_FailTransmit {
            get {
                return ResourceManager.GetString("ids_FailTransmit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OBSANIX NAVII Ver.  Release/を検索します。
        /// </summary>
        internal static string ids_FirmwareVersion {
            get {
                return ResourceManager.GetString("ids_FirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   無効なデータ を検索します。
        /// </summary>
        internal static string ids_Invalidate {
            get {
                return ResourceManager.GetString("ids_Invalidate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エリア指定が不正ですを検索します。
        /// </summary>
        internal static string ids_InvalidCopyArea {
            get {
                return ResourceManager.GetString("ids_InvalidCopyArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エリアのコピー先が正しくありませんを検索します。
        /// </summary>
        internal static string ids_InvalidCopyDest {
            get {
                return ResourceManager.GetString("ids_InvalidCopyDest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   吐出速度と吸引反転速度を同値に設定することは
        ///できません。を検索します。
        /// </summary>
        internal static string ids_InvalidDispenseValue {
            get {
                return ResourceManager.GetString("ids_InvalidDispenseValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが不正ですを検索します。
        /// </summary>
        internal static string ids_InvalidFile {
            get {
                return ResourceManager.GetString("ids_InvalidFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルモードが不正ですを検索します。
        /// </summary>
        internal static string ids_InvalidFileMode {
            get {
                return ResourceManager.GetString("ids_InvalidFileMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始順位ECH指定ファイルを選択して下さい。を検索します。
        /// </summary>
        internal static string ids_InvalidFileOrder {
            get {
                return ResourceManager.GetString("ids_InvalidFileOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始容量ECH指定ファイルを選択して下さい。を検索します。
        /// </summary>
        internal static string ids_InvalidFileVolume {
            get {
                return ResourceManager.GetString("ids_InvalidFileVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポートを正しく選択してください。を検索します。
        /// </summary>
        internal static string ids_InvalidPort {
            get {
                return ResourceManager.GetString("ids_InvalidPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   吐出速度に対して吸引反転速度が速過ぎます。を検索します。
        /// </summary>
        internal static string ids_InvalidSuckBackValue {
            get {
                return ResourceManager.GetString("ids_InvalidSuckBackValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定した値は、エリア外の値が含まれています。を検索します。
        /// </summary>
        internal static string ids_InvalidSuckbackValue2 {
            get {
                return ResourceManager.GetString("ids_InvalidSuckbackValue2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日付を検索します。
        /// </summary>
        internal static string ids_LogTitleDate {
            get {
                return ResourceManager.GetString("ids_LogTitleDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   相対湿度を検索します。
        /// </summary>
        internal static string ids_LogTitleHumidity {
            get {
                return ResourceManager.GetString("ids_LogTitleHumidity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テスト方法を検索します。
        /// </summary>
        internal static string ids_LogTitleMode {
            get {
                return ResourceManager.GetString("ids_LogTitleMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試薬を検索します。
        /// </summary>
        internal static string ids_LogTitleReagent {
            get {
                return ResourceManager.GetString("ids_LogTitleReagent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   備考を検索します。
        /// </summary>
        internal static string ids_LogTitleRemarks {
            get {
                return ResourceManager.GetString("ids_LogTitleRemarks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作業温度を検索します。
        /// </summary>
        internal static string ids_LogTitleTemperature {
            get {
                return ResourceManager.GetString("ids_LogTitleTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ℃を検索します。
        /// </summary>
        internal static string ids_LogTitleTemperatureUnit {
            get {
                return ResourceManager.GetString("ids_LogTitleTemperatureUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用チップを検索します。
        /// </summary>
        internal static string ids_LogTitleTip {
            get {
                return ResourceManager.GetString("ids_LogTitleTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OBSANIX番号を検索します。
        /// </summary>
        internal static string ids_LogTitleObsanixNo {
            get {
                return ResourceManager.GetString("ids_LogTitleObsanixNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定値を検索します。
        /// </summary>
        internal static string ids_LogTitleValue {
            get {
                return ResourceManager.GetString("ids_LogTitleValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザを検索します。
        /// </summary>
        internal static string ids_LogTitleWorker {
            get {
                return ResourceManager.GetString("ids_LogTitleWorker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OBSANIXの応答がありませんでした。を検索します。
        /// </summary>
        internal static string ids_NoneResponsObsanix {
            get {
                return ResourceManager.GetString("ids_NoneResponsObsanix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用COMポートを選択して下さいを検索します。
        /// </summary>
        internal static string ids_NoneSelectComPort {
            get {
                return ResourceManager.GetString("ids_NoneSelectComPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   吐出動作可能速度（最大）を超えていますを検索します。
        /// </summary>
        internal static string ids_OverDispenseValue {
            get {
                return ResourceManager.GetString("ids_OverDispenseValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   動作可能速度（最大）を超えていますを検索します。
        /// </summary>
        internal static string ids_OverSuckBackValue {
            get {
                return ResourceManager.GetString("ids_OverSuckBackValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OBSANIX台数が多過ぎますを検索します。
        /// </summary>
        internal static string ids_OverObsanixValue {
            get {
                return ResourceManager.GetString("ids_OverObsanixValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OBSANIX との通信が途切れましたを検索します。
        /// </summary>
        internal static string ids_ReConnect {
            get {
                return ResourceManager.GetString("ids_ReConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録データが存在しませんを検索します。
        /// </summary>
        internal static string ids_RegistError {
            get {
                return ResourceManager.GetString("ids_RegistError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   吐出動作可能速度（最小）未満ですを検索します。
        /// </summary>
        internal static string ids_SmallDispenseValue {
            get {
                return ResourceManager.GetString("ids_SmallDispenseValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   吐出テストを開始できません。を検索します。
        /// </summary>
        internal static string ids_StartError {
            get {
                return ResourceManager.GetString("ids_StartError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムエラーが発生しました。を検索します。
        /// </summary>
        internal static string ids_SystemError {
            get {
                return ResourceManager.GetString("ids_SystemError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログフォルダの場所を選択してくださいを検索します。
        /// </summary>
        internal static string ids_TitlePathForm_Log {
            get {
                return ResourceManager.GetString("ids_TitlePathForm_Log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   吐出テスト条件フォルダの場所を選択してくださいを検索します。
        /// </summary>
        internal static string ids_TitlePathForm_Pattern {
            get {
                return ResourceManager.GetString("ids_TitlePathForm_Pattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録を検索します。
        /// </summary>
        internal static string ids_TitleRegistForm {
            get {
                return ResourceManager.GetString("ids_TitleRegistForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作業者登録を検索します。
        /// </summary>
        internal static string ids_TitleRegistForm_Operator {
            get {
                return ResourceManager.GetString("ids_TitleRegistForm_Operator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試薬登録を検索します。
        /// </summary>
        internal static string ids_TitleRegistForm_Reagent {
            get {
                return ResourceManager.GetString("ids_TitleRegistForm_Reagent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ﾁｯﾌﾟ登録を検索します。
        /// </summary>
        internal static string ids_TitleRegistForm_Tip {
            get {
                return ResourceManager.GetString("ids_TitleRegistForm_Tip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   吐出テスト条件の読み込みを検索します。
        /// </summary>
        internal static string ids_TitleObsanixPatternExecute {
            get {
                return ResourceManager.GetString("ids_TitleObsanixPatternExecute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   吐出テスト条件の取込を検索します。
        /// </summary>
        internal static string ids_TitleObsanixPatternRegist {
            get {
                return ResourceManager.GetString("ids_TitleObsanixPatternRegist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エリア外の値が含まれていました。を検索します。
        /// </summary>
        internal static string ids_ObsanixHPEnd {
            get {
                return ResourceManager.GetString("ids_ObsanixHPEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OBSANIX TIPが正しく取り付けられていません。を検索します。
        /// </summary>
        internal static string ids_ObsanixNotReady {
            get {
                return ResourceManager.GetString("ids_ObsanixNotReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   秒あたりを検索します。
        /// </summary>
        internal static string ids_ObsanixSpeedError {
            get {
                return ResourceManager.GetString("ids_ObsanixSpeedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ul単位を検索します。
        /// </summary>
        internal static string ids_UnitofValue {
            get {
                return ResourceManager.GetString("ids_UnitofValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報を検索します。
        /// </summary>
        internal static string ids_VersionInfo {
            get {
                return ResourceManager.GetString("ids_VersionInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap imgBlueLump {
            get {
                object obj = ResourceManager.GetObject("imgBlueLump", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap imgGrayLump {
            get {
                object obj = ResourceManager.GetObject("imgGrayLump", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
