using System;

/// <summary>
/// The F1 help keyword of a designer-made class ([HelpKeyword("vs.data.DataSet")] on a typed
/// DataSet). The generated files name it without a namespace, so it stands in the global one,
/// where System.ComponentModel.Design's, when imported, comes first.
/// </summary>
[AttributeUsage(AttributeTargets.All)]
public sealed class HelpKeywordAttribute : Attribute
{
    public HelpKeywordAttribute(string keyword)
    {
        HelpKeyword = keyword;
    }

    public string HelpKeyword { get; private set; }
}
