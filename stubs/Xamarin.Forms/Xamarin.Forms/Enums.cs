// Stand-in for the Xamarin.Forms enumerations the pages set: text and font options, image aspect, named font sizes,
// list selection and separators, and the app theme.
using System;

namespace Xamarin.Forms
{
    [Flags]
    public enum FontAttributes
    {
        None = 0,
        Bold = 1 << 0,
        Italic = 1 << 1
    }

    public enum NamedSize
    {
        Default = 0,
        Micro = 1,
        Small = 2,
        Medium = 3,
        Large = 4,
        Body = 5,
        Header = 6,
        Title = 7,
        Subtitle = 8,
        Caption = 9
    }

    public enum TextAlignment
    {
        Start,
        Center,
        End
    }

    public enum LineBreakMode
    {
        NoWrap,
        WordWrap,
        CharacterWrap,
        HeadTruncation,
        TailTruncation,
        MiddleTruncation
    }

    public enum Aspect
    {
        AspectFit,
        AspectFill,
        Fill
    }

    public enum SeparatorVisibility
    {
        Default = 0,
        None = 1
    }

    public enum ListViewSelectionMode
    {
        None,
        Single
    }

    public enum SelectionMode
    {
        None,
        Single,
        Multiple
    }

    public enum OSAppTheme
    {
        Unspecified,
        Light,
        Dark
    }
}
