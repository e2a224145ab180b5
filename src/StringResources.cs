/// <summary>
/// 文字列定数を保持します。
/// </summary>
internal sealed class StringResources {
  #region コンストラクタ

  /// <summary>
  /// デフォルトコンストラクタです。
  /// </summary>
  public StringResources () {
  }

  #endregion

  #region フィールド

  /// <summary>
  /// Names are read once at type initialisation from EmbeddedStrings. ValueFieldName and
  /// CountFieldName use the same ids as TransferPanel's text and order fields.
  /// </summary>
  internal static readonly string PrimaryKeyName = EmbeddedStrings.LookupString (-896262560);
  internal static readonly string SortOrderName = EmbeddedStrings.LookupString (-896206526);
  internal static readonly string ValueFieldName = EmbeddedStrings.LookupString (-896206348);
  internal static readonly string CountFieldName = EmbeddedStrings.LookupString (-896206356);
  internal static readonly string FileNameText = EmbeddedStrings.LookupString (-896213974);
  internal static readonly string DialogCaption = EmbeddedStrings.LookupString (-896231428);

  #endregion

  #region プライベートクラス

  /// <summary>
  /// Nesting only groups further static strings; the classes carry no instance state.
  /// </summary>
  internal sealed class ResourceGroup {
    public ResourceGroup () {
    }

    internal sealed class DetailStrings {
      public DetailStrings () {
      }

      /// <summary>
      /// Formats the number 0 with the format string held in ThemeCatalog.ButtonText.
      /// </summary>
      internal static readonly string ZeroText = 0.ToString (ThemeCatalog.ButtonText);
      /// <summary>
      /// Read from EmbeddedStrings when DetailStrings is first used.
      /// </summary>
      internal static readonly string LabelText = EmbeddedStrings.LookupString (-896241605);
      internal static readonly string TitleText = EmbeddedStrings.LookupString (-896211104);
      internal static readonly string ErrorText = EmbeddedStrings.LookupString (-896232191);
    }
  }

  #endregion
}
