using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace Utilities.Courses.Qti12
{
	[Serializable]
	[GeneratedCode("xsd", "0.0.0.0")]
	[XmlType(Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2", IncludeInSchema=false)]
	public enum ItemsChoiceType
	{
		[XmlEnum(":varequal")]
		varequal,
		[XmlEnum(":vargte")]
		vargte,
		[XmlEnum(":varlte")]
		varlte,
	}
}
