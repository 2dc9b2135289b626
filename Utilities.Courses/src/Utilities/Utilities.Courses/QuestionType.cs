using System.Xml.Serialization;

namespace Utilities.Courses;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "0.0.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("Question", Namespace="", IsNullable=false)]
public class QuestionType
{

    private string stemField;

    private string[] trueAnswersField;

    private string[] falseAnswersField;

    private TypeType typeField;

    private string idField;

    private ushort marksField;

    private bool showMarksField;

    private bool showMarksFieldSpecified;

    private bool ansInConstWidthFontField;

    private bool ansInConstWidthFontFieldSpecified;

    private bool ansInPreTagField;

    private bool ansInPreTagFieldSpecified;

    private bool htmlEncodeAnswersField;

    private bool htmlEncodeAnswersFieldSpecified;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Stem
    {
        get
        {
            return this.stemField;
        }
        set
        {
            this.stemField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("Answer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public string[] TrueAnswers
    {
        get
        {
            return this.trueAnswersField;
        }
        set
        {
            this.trueAnswersField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("Answer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public string[] FalseAnswers
    {
        get
        {
            return this.falseAnswersField;
        }
        set
        {
            this.falseAnswersField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public TypeType type
    {
        get
        {
            return this.typeField;
        }
        set
        {
            this.typeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id
    {
        get
        {
            return this.idField;
        }
        set
        {
            this.idField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort marks
    {
        get
        {
            return this.marksField;
        }
        set
        {
            this.marksField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool showMarks
    {
        get
        {
            return this.showMarksField;
        }
        set
        {
            this.showMarksField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool showMarksSpecified
    {
        get
        {
            return this.showMarksFieldSpecified;
        }
        set
        {
            this.showMarksFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ansInConstWidthFont
    {
        get
        {
            return this.ansInConstWidthFontField;
        }
        set
        {
            this.ansInConstWidthFontField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ansInConstWidthFontSpecified
    {
        get
        {
            return this.ansInConstWidthFontFieldSpecified;
        }
        set
        {
            this.ansInConstWidthFontFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ansInPreTag
    {
        get
        {
            return this.ansInPreTagField;
        }
        set
        {
            this.ansInPreTagField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ansInPreTagSpecified
    {
        get
        {
            return this.ansInPreTagFieldSpecified;
        }
        set
        {
            this.ansInPreTagFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool htmlEncodeAnswers
    {
        get
        {
            return this.htmlEncodeAnswersField;
        }
        set
        {
            this.htmlEncodeAnswersField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool htmlEncodeAnswersSpecified
    {
        get
        {
            return this.htmlEncodeAnswersFieldSpecified;
        }
        set
        {
            this.htmlEncodeAnswersFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "0.0.0.0")]
[System.SerializableAttribute()]
public enum TypeType
{

    /// <remarks/>
    Truth,

    /// <remarks/>
    Xyz,
}
