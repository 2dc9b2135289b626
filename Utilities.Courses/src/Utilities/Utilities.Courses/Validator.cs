/*
 * Validates XML against an XSD schema given as file paths, streams or strings, and collects every
 * problem in one message buffer that ValidationErrors returns afterwards. The file and string
 * entry points open streams and delegate to the stream overload, which resets the buffer and the
 * isValid flag, loads the schema, then reads the whole document with schema validation on.
 * Schema-load failures, validation events and XML parse exceptions each append a line and clear
 * isValid. Because the buffer and flag are instance fields, each call discards the previous call's
 * messages, and concurrent calls on one instance would mix them.
 */
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace Utilities.Courses
{
    /// <summary>
    /// Helper class to validate XML of CBQB bank instances.
    /// </summary>
    public class ValidateXml
    {
        /// <summary>
        /// Cleared by the validation event handler and by any caught exception; the stream overload
        /// resets it to true at the start.
        /// </summary>
        private bool isValid = true;
        /// <summary>
        /// Holds messages from the latest call only, since each Validate overload clears it first.
        /// </summary>
        private readonly StringBuilder sb = new StringBuilder();

        /// <summary>
        /// Validates an XML instance passed in as a file.
        /// </summary>
        /// <param name="xmlfile">name of file containing the XML instance.</param>
        /// <param name="xsdfile">name of XSD schema</param>
        /// <returns></returns>
        public bool Validate(string xmlfile, string xsdfile)
        {
            // A missing file is reported in the buffer and yields false; the schema file is
            // checked and opened before the XML file.
            sb.Clear();
            bool returnVal = false;
            if (File.Exists(xsdfile))
            {
                using (FileStream fs_xsd = File.OpenRead(xsdfile))
                {
                    if (File.Exists(xmlfile))
                    {
                        using (FileStream fs_xml = File.OpenRead(xmlfile))
                        {
                            returnVal = Validate(fs_xml, fs_xsd);
                        }
                    }
                    else
                    {
                        sb.AppendLine($"File {xmlfile} does not exist");
                    }
                }
            }
            else
            {
                sb.AppendLine($"File {xsdfile} does not exist");
            }
            return returnVal;
        }

        /// <summary>
        /// Test an XML instance against an XML schema using streams.
        /// </summary>
        /// <param name="fs_xml"></param>
        /// <param name="fs_xsd"></param>
        /// <returns></returns>
        public bool Validate(Stream fs_xml, Stream fs_xsd)
        {
            sb.Clear();
            isValid = true;
            XmlSchema xsd = null;
            XmlReaderSettings readerSettings;

            try
            {
                // Warnings and errors met while reading the XSD go to ShowValidationErrors; an
                // exception here, such as malformed schema XML, returns false at once.
                xsd = XmlSchema.Read(fs_xsd, new ValidationEventHandler(ShowValidationErrors));
            }
            catch (System.Exception e)
            {
                sb.AppendFormat("Schema Error: {0}\n", e.Message);
                isValid = false;
                return isValid;
            }

            readerSettings = new XmlReaderSettings();
            readerSettings.ValidationEventHandler += new ValidationEventHandler(ShowValidationErrors);
            readerSettings.ValidationType = ValidationType.Schema;

            try
            {
                // Adding the schema can fail; such failures return false before any XML is read.
                readerSettings.Schemas.Add(xsd);
            }
            catch (System.Exception e)
            {
                sb.AppendFormat("Schema Error: {0}\n", e.Message);
                isValid = false;
                return isValid;
            }

            try
            {
                using (XmlReader reader = XmlReader.Create(fs_xml, readerSettings))
                {
                    try
                    {
                        while (reader.Read()) ;
                    }
                    catch (XmlException e)
                    {
                        // A well-formedness error stops reading at that point, so errors later in
                        // the document are not reported.
                        sb.AppendFormat("Validation Error: {0}\n", e.Message);
                        isValid = false;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any other exception, including one from creating the reader, is recorded as a
                // schema error.
                sb.AppendFormat("Schema Error: {0}\n", e.Message);
                isValid = false;
            }
            // Returns false if any event handler ran, even when no exception was thrown.
            return isValid;
        }

        public bool ValidateAsStrings(string xml, string xsd)
        {
            bool result = false;
            // Both strings are wrapped as UTF-8 memory streams so the stream overload does the
            // work; note that its parameter order is (xml, xsd).
            using (var xsdStream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(xsd)))
            {
                using (var xmlStream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)))
                {
                    result = Validate(xmlStream, xsdStream);
                }
            }
            return result;
        }

        /// <summary>
        /// Display validation errors as a string after validation.
        /// </summary>
        /// <returns>A string representing the validation messages</returns>
        public string ValidationErrors()
        {
            return sb.ToString();
        }

        // Display validation errors
        private void ShowValidationErrors(object sender, ValidationEventArgs args)
        {
            // Line and position come from the event's exception, so each message points to the
            // offending spot in the XML or schema.
            sb.AppendFormat("Validation Error: {0} Line {1}, position {2}\n",
                args.Message, args.Exception.LineNumber, args.Exception.LinePosition);
            // Validation continues after an event, so several errors can accumulate in one pass.
            isValid = false;
        }
    }
}
