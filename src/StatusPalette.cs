/*
 * Holds shared UI strings, each fetched once from EmbeddedStrings when the class is first used,
 * and maps each Document value to a pale status background color. MessageBody and AltMessageBody
 * use the same lookup key, as do ButtonCaption and AltButtonCaption, so each pair holds identical
 * text.
 */
using System.Drawing;
using System.Windows.Forms;

	/// <summary>
	/// 共通の文字列と状態色。
	/// </summary>
	internal sealed class StatusPalette
	{
		internal static readonly string MessageTitle = EmbeddedStrings.LookupString( -896239885 );
		internal static readonly string MessageBody = EmbeddedStrings.LookupString( -896239892 );
		internal static readonly string ButtonCaption = EmbeddedStrings.LookupString( -896239929 );
		internal static readonly string HintText = EmbeddedStrings.LookupString( -896239948 );
		internal static readonly string LabelText = EmbeddedStrings.LookupString( -896239961 );
		internal static readonly string Prompt = EmbeddedStrings.LookupString( -896240000 );
		internal static readonly string Caption = EmbeddedStrings.LookupString( -896235781 );
		internal static readonly string AltMessageBody = EmbeddedStrings.LookupString( -896239892 );
		internal static readonly string AltButtonCaption = EmbeddedStrings.LookupString( -896239929 );
		internal static readonly string FooterText = EmbeddedStrings.LookupString( -896239755 );

		internal static readonly ContentAlignment CaptionAlignment = ContentAlignment.MiddleCenter;

		internal static Color GetStatusColor( Document document )
		{
			// White is never returned, since the switch's default branch assigns a color for every
			// unlisted value.
			Color clr = Color.White;

			// Eight Document values have their own color and any other falls to the default: for
			// example Document.ok gives RGB 192, 255, 192, while an unlisted value gives 138, 176,
			// 204.
			switch( document )
			{
				case Document.yc: clr = Color.FromArgb( (int)0xc0, (int)0xc0, (int)0xff ); break;	// [薄青]
				case Document.ma: clr = Color.FromArgb( (int)0xc0, (int)0xc0, (int)0xc0 ); break;	// [灰色]
				case Document.ok: clr = Color.FromArgb( (int)0xc0, (int)0xff, (int)0xc0 ); break;	// [薄緑]
				case Document.fuk: clr = Color.FromArgb( (int)0xff, (int)0xd0, (int)0x93 ); break;	// [薄橙]
				case Document.aus: clr = Color.FromArgb( (int)0xff, (int)0xc0, (int)0xed ); break;	// [薄ローズ]
				case Document.mssh: clr = Color.FromArgb( (int)0xed, (int)0xc0, (int)0xff ); break;	// [薄紫]
				case Document.ef: clr = Color.FromArgb( (int)0xff, (int)0xc0, (int)0xc0 ); break;		// [薄赤]
				case Document.h: clr = Color.FromArgb( (int)0xff, (int)0xff, (int)0xc0 ); break;		// [薄黄]
				default: clr = Color.FromArgb( (int)0x8a, (int)0xb0, (int)0xcc ); break;		// [それ以外は青緑]
			}

			return clr;
		}

	}
