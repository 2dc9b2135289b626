/*
 * Builds a zipped QTI 2.1 quiz package from HTML fragments and compiled C# question sources.
 * CreateQti runs a fixed sequence. First, DoHtml and DoCSharp each write one item XML per question
 * into the current working directory and return the item ids. Next, the assessment test file and
 * the manifest are serialized from those id lists. Last, CreateQtiArchive zips every written file
 * and then deletes the loose copies. The id lists are the only state passed between steps, and
 * their order (HTML items first, C# items after) is repeated in the test, the manifest and the
 * archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using System.Text;

namespace Utilities.Courses.Qti21
{
    /// <summary>
    /// Holds no fields and keeps no state between calls. All intermediate files use relative paths,
    /// so the working directory at call time decides where they are written, read back, zipped and
    /// deleted.
    /// </summary>
    public static class Processor
    {
        /// <summary>
        /// File name for the manifest written by DoManifestFile. The same string is both the
        /// on-disk path and the entry name inside the zip, so the manifest sits at the archive
        /// root.
        /// </summary>
        public const string ImsManifestFile = "imsmanifest.xml";
        /// <summary>
        /// The calls must run in this order: the test and manifest only reference item ids, and
        /// CreateQtiArchive reads the item files the first two calls left on disk. qVariants is the
        /// number of variants rendered per C# file, libs and refs go to compilation, quizName feeds
        /// titles, and quizId names the test file, the test resource and the zip.
        /// </summary>
        public static void CreateQti(List<string> htmlFiles, List<string> csFiles, string[] libs, string[] refs, int qVariants,
            string quizName, string quizId)
        {
            // HTML item ids have the form "<name>-h<index>"; for example "Intro.html" at position
            // 0 becomes "Intro-h0".
            List<string> htmlQuestionIds = DoHtml(htmlFiles);
            // C# files that fail to compile add no ids rather than stopping the run, so this list
            // can hold fewer than csFiles.Count * qVariants entries.
            List<string> csharpQuestionIds = DoCSharp(csFiles, libs, refs, qVariants);

            // Returns the relative path "<quizId>-assessment.xml", which later becomes a zip entry
            // under the same name.
            var metaFile = DoAssessmentMetafile(htmlQuestionIds, csharpQuestionIds, quizName,
                quizId);
            // Returns the constant ImsManifestFile; both returned paths are handed on so the
            // archive step can add and later delete them.
            var manifestFile = DoManifestFile(htmlQuestionIds, csharpQuestionIds, quizName, quizId);
            // If zipping throws, the exception propagates out of CreateQti from here and the
            // intermediate files stay on disk.
            CreateQtiArchive(quizId, htmlQuestionIds, csharpQuestionIds, metaFile, manifestFile);
        }
        /// <summary>
        /// Builds the manifest as one test resource followed by one item resource per id, then
        /// writes it with XmlSerializer; quizName is not read here. With 2 HTML and 3 C# ids there
        /// are 6 resources: index 0 is the test, 1 and 2 are the HTML items, 3 to 5 are the C#
        /// items.
        /// </summary>
        private static string DoManifestFile(List<string> htmlQs, List<string> csharpQs, 
            string quizName, string quizId)
        {
            // Number of resources placed before the items (only the test resource). Every item
            // index below is offset by this value.
            int extraItemResources = 1;
            
            var manifest = new manifestType
            {
                identifier = "MANIFEST",
                resources = new resourceType[extraItemResources + htmlQs.Count + csharpQs.Count]
            };
            // Allocates every slot here so the two item loops below can assign fields without null
            // checks; only slot 0 gets its fields inside this loop.
            for (int i = 0; i < extraItemResources + htmlQs.Count + csharpQs.Count; i++)
            {
                manifest.resources[i] = new resourceType();
                if (i == 0)
                {
                    // Must match the file name produced by DoAssessmentMetafile, or the manifest
                    // would point at a name that is not in the zip.
                    manifest.resources[0].href = $"{ quizId}-assessment.xml";
                    manifest.resources[0].identifier = quizId;
                    manifest.resources[0].type = "imsqti_test_xmlv2p1";
                    manifest.resources[0].file = new fileType { href = $"{ quizId}-assessment.xml" };
                    // The test depends on every item, one dependency per id. The two loops below
                    // fill them in the same HTML-then-C# order as the resources.
                    manifest.resources[0].dependency = new dependencyType[htmlQs.Count + csharpQs.Count];

                    // Dependencies are created before the identifierref loops, since those loops
                    // write into existing objects.
                    for (int j = 0; j < htmlQs.Count + csharpQs.Count; j++)
                    {
                        manifest.resources[0].dependency[j] = new dependencyType();
                    }

                    for (int j = 0; j < htmlQs.Count; j++)
                    {
                        manifest.resources[0].dependency[j].identifierref = htmlQs[j];
                    }

                    for (int j = 0; j < csharpQs.Count; j++)
                    {
                        // C# dependencies start right after the HTML ones; with 2 HTML ids,
                        // csharpQs[0] goes to dependency[2].
                        manifest.resources[0].dependency[htmlQs.Count + j].identifierref = csharpQs[j];
                    }
                }
            }

            // For an id with no dot in it, ChangeExtension just appends ".xml": "Intro-h0" becomes
            // "Intro-h0.xml", the same name DoSingleHtml wrote.
            for (int i = 0; i < htmlQs.Count; i++)
            {
                manifest.resources[extraItemResources + i].href = Path.ChangeExtension(htmlQs[i], ".xml");
                manifest.resources[extraItemResources + i].identifier = htmlQs[i];
                manifest.resources[extraItemResources + i].type = "imsqti_item_xmlv2p1";
                manifest.resources[extraItemResources + i].file 
                    = new fileType { href = Path.ChangeExtension(htmlQs[i], ".xml") };
            }
            for (int i = 0; i < csharpQs.Count; i++)
            {
                // C# item resources come after the test and all HTML items. With 2 HTML ids,
                // csharpQs[1] lands at index 1 + 2 + 1 = 4.
                manifest.resources[extraItemResources + htmlQs.Count + i].href 
                    = Path.ChangeExtension(csharpQs[i], ".xml");
                manifest.resources[extraItemResources + htmlQs.Count + i].identifier = csharpQs[i];
                manifest.resources[extraItemResources + htmlQs.Count + i].type = "imsqti_item_xmlv2p1";
                manifest.resources[extraItemResources + htmlQs.Count + i].file 
                    = new fileType { href = Path.ChangeExtension(csharpQs[i], ".xml") };
            }

            // XmlSerializer maps the manifestType graph to XML, so the element and attribute names
            // come from that type's definition rather than from this method.
            var manifestSerializer = new XmlSerializer(typeof(manifestType));
            var outputFile = ImsManifestFile;
            // The path is relative to the working directory, and StreamWriter replaces any
            // existing manifest of the same name.
            using (TextWriter writer = new StreamWriter(outputFile))
            {
                manifestSerializer.Serialize(writer, manifest);
            }

            // The returned path doubles as the zip entry name in CreateQtiArchive and as the file
            // it deletes afterwards.
            return outputFile;
        }

        /// <summary>
        /// Serializes a test holding one test part and one section, with one item reference per id
        /// in the same order as the manifest dependencies.
        /// </summary>
        private static string DoAssessmentMetafile(List<string> htmlQs, List<string> csharpQs,
            string quizName, string quizId)
        {
            // The part identifier is "test-part-" plus quizId; navigation and submission modes are
            // fixed strings here rather than parameters.
            assessmentTestType assessment = new assessmentTestType
            {
                title = quizName,
                identifier = quizId,
                testPart = new testPartType[]
                {
                    new testPartType{identifier = "test-part-" + quizId, navigationMode = "nonlinear", submissionMode = "simultaneous" }
                }
            };

            // The section is assigned after construction because it hangs off testPart[0], which
            // only exists once the initializer above has run.
            assessment.testPart[0].assessmentSection = new assessmentSectionType[]
            {
                new assessmentSectionType
                {
                    // quizName serves as both the section title and its identifier, while the test
                    // itself is identified by quizId.
                    title = quizName,
                    identifier = quizName,
                    visible = "false",
                    assessmentItemRef = new assessmentItemRefType[htmlQs.Count + csharpQs.Count]
                }
            };
            // Allocates all references first so both fill loops can index straight into the array.
            for (int i = 0; i < htmlQs.Count + csharpQs.Count; i++)
            {
                assessment.testPart[0].assessmentSection[0].assessmentItemRef[i] = new assessmentItemRefType();
            }

            for (int i = 0; i < htmlQs.Count; i++)
            {
                assessment.testPart[0].assessmentSection[0].assessmentItemRef[i].href = Path.ChangeExtension(htmlQs[i], ".xml");
                assessment.testPart[0].assessmentSection[0].assessmentItemRef[i].identifier = htmlQs[i];
            }
            // C# references start at htmlQs.Count, which keeps them after the HTML items and in
            // their list order.
            for (int i = 0; i < csharpQs.Count; i++)
            {
                assessment.testPart[0].assessmentSection[0].assessmentItemRef[i+htmlQs.Count].href = Path.ChangeExtension(csharpQs[i], ".xml");
                assessment.testPart[0].assessmentSection[0].assessmentItemRef[i + htmlQs.Count].identifier = csharpQs[i];
            }

            var assessmentSerializer = new XmlSerializer(typeof(assessmentTestType));
            // This name is hard-coded again by DoManifestFile for resource 0, so changing one
            // requires changing the other.
            var outputFile = $"{quizId}-assessment.xml";
            // StreamWriter overwrites any existing file of this name in the working directory.
            using (TextWriter writer = new StreamWriter(outputFile))
            {
                assessmentSerializer.Serialize(writer, assessment);
            }

            return outputFile;
        }
        /// <summary>
        /// Creates "&lt;quizId&gt;.zip" from the manifest, the test file and each item XML, then
        /// deletes those sources. Entry names equal the relative paths, so ids without a directory
        /// part are stored flat at the archive root.
        /// </summary>
        private static void CreateQtiArchive(string quizId, 
            List<string> htmlQs, List<string> csharpQs, string assessmentMetafile, string manifestFile)
        {
            // FileMode.Create truncates an existing zip of the same name. Both streams are using
            // declarations, disposed at the end of this try block in reverse order: the archive
            // writes its central directory first, then the file stream closes, and the zip is
            // complete only after that.
            try
            {
                using FileStream fs = new FileStream(Path.ChangeExtension(quizId, ".zip"), FileMode.Create);
                using ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Create);
                // CreateEntryFromFile throws if a source file is missing. The catch below then
                // stops packaging, so every id passed in needs its ".xml" file on disk.
                archive.CreateEntryFromFile(manifestFile, manifestFile, CompressionLevel.Fastest);
                archive.CreateEntryFromFile(assessmentMetafile, assessmentMetafile, CompressionLevel.Fastest);
                // Adds the HTML items first, then the C# items, matching the order used in the
                // test and the manifest.
                foreach (var file in htmlQs)
                {
                    var outputFile = Path.ChangeExtension(file, ".xml");
                    archive.CreateEntryFromFile(outputFile, outputFile, CompressionLevel.Fastest);
                }

                foreach (var file in csharpQs)
                {
                    // Null entries are skipped here and again in the deletion loop, so both passes
                    // cover the same set of files.
                    if (file is not null)
                    {
                        var outputFile = Path.ChangeExtension(file, ".xml");
                        archive.CreateEntryFromFile(outputFile, outputFile, CompressionLevel.Fastest);
                    }
                }
            }
            catch (Exception e)
            {
                // Logs only the message, not the stack; the bare throw below keeps the original
                // exception and stack trace for the caller.
                Console.WriteLine("Exception seen: " + e.Message);
                // Rethrowing means control never reaches the deletion block, so after a failed
                // archive the intermediate files remain on disk.
                throw;
            }

            // Cleanup runs only after a successful archive. File.Delete does not throw for a file
            // that is absent. The first failing Delete ends the try, so the files after it in this
            // order are left in place.
            try
            {
                File.Delete(manifestFile);
                File.Delete(assessmentMetafile);
                foreach (var file in htmlQs)
                {
                    var outputFile = Path.ChangeExtension(file, ".xml");
                    File.Delete(outputFile);
                }

                foreach (var file in csharpQs)
                {
                    if (file is not null)
                    {
                        var outputFile = Path.ChangeExtension(file, ".xml");
                        File.Delete(outputFile);
                    }
                }
            }
            catch (Exception e)
            {
                // Deletion errors are logged and not rethrown, so the method still returns
                // normally once the zip has been written.
                Console.WriteLine("Exception seen: " + e.Message);
            }
        }

        /// <summary>
        /// Compiles each C# file and collects the item ids of all its variants. The file's position
        /// in csFiles becomes the qId part of each id, so two files with the same name still get
        /// distinct ids. For example, a second file "Loops.cs" with qVariants 2 yields "Loops-1-c0"
        /// and "Loops-1-c1".
        /// </summary>
        public static List<string> DoCSharp(List<string> csFiles, string[] libs, string[] refs, int qVariants)
        {
            var questionIds = new List<string>();
            for (int fileNo = 0; fileNo < csFiles.Count; fileNo++)
            {
                // The shared list is filled in place, so ids keep file order and, within a file,
                // variant order.
                DoSingleCSharp(csFiles[fileNo], libs, refs, qVariants, fileNo, questionIds);
            }
            return questionIds;
        }

        /// <summary>
        /// Compiles once, then renders qVariants variants from the same assembly bytes, appending
        /// each produced id to itemIds. Any exception, whether from compilation or from any
        /// variant, is printed with the file name and ends processing of this file only. Ids added
        /// before the failure stay in the list, and their files stay on disk.
        /// </summary>
        private static void DoSingleCSharp(string csfile, string[] libs, string[] refs, int qVariants, int qId, 
            List<string> itemIds)
        {
            // Only the name without directory or extension goes into the ids, so output files land
            // in the working directory whatever folder the source came from.
            var questionFilename = Path.GetFileNameWithoutExtension(csfile);

            try
            {
                // The source path and both arrays are passed through unchanged; the returned byte
                // array is reused for every variant below.
                var asm = CompilerAssistant.AssemblyFromSource(csfile, libs, refs);

                // A qVariants of zero or less runs no iterations, so the file contributes no
                // items.
                for (int i = 0; i < qVariants; i++)
                {
                    var itemId = DoQuestionVariant(asm, questionFilename, qId, i);
                    // A null id means no question was found for this variant, so nothing is added
                    // and the loop moves on to the next variant.
                    if (itemId is not null)
                    {
                        itemIds.Add(itemId);
                    }
                }
            }
            catch (Exception e)
            {
                // Swallow error and mention in console.
                Console.WriteLine($"{questionFilename}: {e}");
            }

        }
        /// <summary>
        /// Loads variant variantId from the compiled assembly, fills the template that matches its
        /// type, writes "&lt;id&gt;.xml" and returns the id. The type tests run in the order
        /// TrueFalseQuestion, NumericalQuestion, ShortTextQuestion, and only the first match is
        /// used.
        /// </summary>
        private static string DoQuestionVariant(byte[] asm, string filename, int qId, int variantId)
        {
            // For filename "Loops", qId 1 and variantId 0 this gives "Loops-1-c0", which is
            // written as "Loops-1-c0.xml".
            var itemId = $"{filename}-{qId}-c{variantId}";
            var outputFile = Path.ChangeExtension(itemId, ".xml");

            // Only the first element of the returned collection is used. The `as` cast yields null
            // for anything that is not a QuestionBase, and the check below reports that case.
            var quest = Helpers.QuestionFromAssembly(asm, false, variantId)[0] as QuestionBase;
            if (quest is null)
            {
                Console.WriteLine($"Could not find a question in {filename}.");
                return null;
            }

            if (quest is TrueFalseQuestion)
            {
                quest.GetQuestion(null); // for now: in order to populate the variant data.
            }
            // Starts from Stem; for an XyzQuestion it is replaced by the result of GetXyz.
            // Whichever value remains is the stem argument for every template below.
            string stem = quest.Stem;
            if (quest is XyzQuestion)
            {
                // The object is read through XyzQuestionBase to reach GetXyz.
                stem = (quest as XyzQuestionBase).GetXyz();
            }

            if (quest is TrueFalseQuestion)
            {
                // This template is filled with nine arguments in order: id, stem, marks, one-based
                // correct code, and the five answers. string.Format throws a FormatException if
                // the template refers to an index beyond these.
                var template = GetMcqAssessmentItemTemplate();
                
                // Fixed at five options; the loop reads indices 0 to 4 from whichever answer list
                // applies. A question that is neither a TruthQuestion nor an XyzQuestion leaves
                // all five null, and string.Format renders null arguments as empty text.
                string[] answers = new string[5];
                for (int i = 0; i < 5; i++)
                {
                    // TruthQuestion answers come from AnswerOptions; Xyz answers come from
                    // XyzAnswerList.
                    if (quest is TruthQuestion)
                    {
                        answers[i] = (quest as TrueFalseQuestion).AnswerOptions[i];
                    }
                    else
                    if (quest is XyzQuestion)
                    {
                        XyzQuestionBase xq = quest as XyzQuestion;
                        answers[i] = xq.XyzAnswerList[i];
                    }
                }

                // ExpectedAnswerCode 0 becomes 1 and 2 becomes 3.
                var correctAnsCode = 1 + (quest as TrueFalseQuestion).ExpectedAnswerCode; // range from 1
                var content = string.Format(template,
                    itemId,
                    stem,
                    quest.Marks,
                    correctAnsCode,
                    answers[0], answers[1], answers[2], answers[3], answers[4]);

                // Overwrites any existing file with this id. File.WriteAllText writes UTF-8
                // without a byte order mark.
                System.IO.File.WriteAllText(outputFile, content);
            }
            else if (quest is NumericalQuestion)
            {
                // This template takes five arguments: id, stem, marks, AnsGTE, then AnsLTE.
                var template = GetNumericAssessmentItemTemplate();
                var q = quest as NumericalQuestion;
                // No format provider is given, so Marks, AnsGTE and AnsLTE are rendered with the
                // current culture's number formatting.
                var content = string.Format(template,
                    itemId,
                    stem,
                    quest.Marks,
                    q.AnsGTE,
                    q.AnsLTE);

                System.IO.File.WriteAllText(outputFile, content);
            }
            else if (quest is ShortTextQuestion)
            {
                // This template takes five arguments: id, stem, marks, the escaped main answer,
                // and the joined alternative fragments.
                var template = GetShortTextAssessmentItemTemplate();
                var q = quest as ShortTextQuestion;
                // SecurityElement.Escape replaces <, >, &, " and ' with XML entities, so an answer
                // cannot break the surrounding markup. An empty answer list yields an empty main
                // answer.
                string mainAns = q.Answers.Count > 0 ? System.Security.SecurityElement.Escape(q.Answers[0]) : "";

                StringBuilder altAnsSB = new StringBuilder();
                // Starts at 1 because index 0 is the main answer; each further answer becomes its
                // own fragment, one per line. With answers "cat", "kitten", "a<b", the main answer
                // is "cat" and two fragments are built, for "kitten" and "a&lt;b".
                for (int i = 1; i < q.Answers.Count; i++)
                {
                    var v = q.Answers[i];
                    // Each fragment fills the one-argument alternative template; escaping happens
                    // before formatting, so the fragment text is already entity-safe.
                    var ansContent = string.Format(GetAlternativeTextAnsTemplate(), System.Security.SecurityElement.Escape(v));
                    altAnsSB.AppendLine(ansContent);
                }
                // With only one answer, the builder is empty and the fifth argument is an empty
                // string.
                var content = string.Format(template,
                    itemId,
                    stem,
                    quest.Marks,
                    mainAns,
                    altAnsSB.ToString());

                System.IO.File.WriteAllText(outputFile, content);
            }

            return itemId;
        }

        /// <summary>
        /// Converts each HTML file into an item in list order, and the index becomes the "h"
        /// suffix. Unlike DoCSharp, no exception is caught here, so an unreadable file aborts
        /// CreateQti before anything is packaged.
        /// </summary>
        public static List<string> DoHtml(List<string> htmlFiles)
        {
            var questionIds = new List<string>();
            for (int i = 0; i < htmlFiles.Count; i++)
            {
                // Every file yields exactly one id, so the result has the same count and order as
                // htmlFiles.
                var qid = DoSingleHtml(htmlFiles[i], i);
                questionIds.Add(qid);
            }
            return questionIds;
        }

        /// <summary>
        /// Reads one HTML file, wraps its text in the info item template, and writes
        /// "&lt;name&gt;-h&lt;index&gt;.xml" to the working directory, returning the id without
        /// extension.
        /// </summary>
        private static string DoSingleHtml(string fileName, int itemIndex)
        {
            var questionFilename = Path.GetFileNameWithoutExtension(fileName);
            // For "Intro.html" at index 2, this is "Intro-h2", written as "Intro-h2.xml".
            var itemId = $"{questionFilename}-h{itemIndex}";
            var outputFile = Path.ChangeExtension(itemId, ".xml");

            var template = GetInfoAssessmentItemTemplate();

            // The file is read as text and inserted verbatim, without escaping, so any markup in
            // it becomes part of the item XML.
            var body = File.ReadAllText(fileName);
            // The info template takes two arguments: the id and the body.
            var content = string.Format(template,
                itemId,
                body);
            File.WriteAllText(outputFile, content);
            return itemId;
        }

        /// <summary>
        /// Each template getter decodes a base64 literal to UTF-8 text on every call. The result is
        /// used as a composite format string, so any literal brace inside it has to be doubled for
        /// string.Format, and editing it means re-encoding the whole literal.
        /// </summary>
        private static string GetInfoAssessmentItemTemplate()
        {
            byte[] bytes = Convert.FromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiPz4KPGFzc2Vzc21lbnRJdGVtIGFkYXB0aXZlPSJmYWxzZSIgdGltZURlcGVuZGVudD0iZmFsc2UiIGlkZW50aWZpZXI9InswfSIgdGl0bGU9InswfSIgeG1sbnM9Imh0dHA6Ly93d3cuaW1zZ2xvYmFsLm9yZy94c2QvaW1zcXRpX3YycDEiIHhtbG5zOnhzaT0iaHR0cDovL3d3dy53My5vcmcvMjAwMS9YTUxTY2hlbWEtaW5zdGFuY2UiPgogICA8aXRlbUJvZHk+CiAgICAgIDxkaXY+CiAgICAgICAgIDxkaXYgY2xhc3M9InF1ZXN0aW9uLW1haW4taWxsdXN0cmF0aW9uIj4KICAgICAgICAgPC9kaXY+CiAgICAgICAgIDxkaXY+CiAgICAgICAgICAgIHsxfQogICAgICAgICA8L2Rpdj4KICAgICAgPC9kaXY+CiAgIDwvaXRlbUJvZHk+CjwvYXNzZXNzbWVudEl0ZW0+");
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Filled once per ShortTextQuestion variant in DoQuestionVariant with five arguments.
        /// </summary>
        private static string GetShortTextAssessmentItemTemplate()
        {
            byte[] bytes = Convert.FromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiPz4KPGFzc2Vzc21lbnRJdGVtIHhzaTpzY2hlbWFMb2NhdGlvbj0iaHR0cDovL3d3dy5pbXNnbG9iYWwub3JnL3hzZC9pbXNxdGlfdjJwMSBodHRwOi8vd3d3Lmltc2dsb2JhbC5vcmcveHNkL3F0aS9xdGl2MnAxL2ltc3F0aV92MnAxLnhzZCIgaWRlbnRpZmllcj0iSURfNjQ0NzIwODgiIHRpdGxlPSJ7MH0iIGFkYXB0aXZlPSJmYWxzZSIgdGltZURlcGVuZGVudD0iZmFsc2UiIHhtbG5zPSJodHRwOi8vd3d3Lmltc2dsb2JhbC5vcmcveHNkL2ltc3F0aV92MnAxIiAgIHhtbG5zOnhzaT0iaHR0cDovL3d3dy53My5vcmcvMjAwMS9YTUxTY2hlbWEtaW5zdGFuY2UiPgogICA8cmVzcG9uc2VEZWNsYXJhdGlvbiBpZGVudGlmaWVyPSJSRVNQT05TRS0xIiBjYXJkaW5hbGl0eT0ic2luZ2xlIiBiYXNlVHlwZT0ic3RyaW5nIj4KICAgICAgPGNvcnJlY3RSZXNwb25zZT4KICAgICAgICAgPHZhbHVlPnszfTwvdmFsdWU+CiAgICAgIDwvY29ycmVjdFJlc3BvbnNlPgogICA8L3Jlc3BvbnNlRGVjbGFyYXRpb24+CiAgIDxvdXRjb21lRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iU0NPUkUiIGNhcmRpbmFsaXR5PSJzaW5nbGUiIGJhc2VUeXBlPSJmbG9hdCI+CiAgICAgIDxkZWZhdWx0VmFsdWU+CiAgICAgICAgIDx2YWx1ZT57Mn08L3ZhbHVlPgogICAgICA8L2RlZmF1bHRWYWx1ZT4KICAgPC9vdXRjb21lRGVjbGFyYXRpb24+CiAgIDxvdXRjb21lRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iRkVFREJBQ0siIGNhcmRpbmFsaXR5PSJzaW5nbGUiIGJhc2VUeXBlPSJpZGVudGlmaWVyIi8+CiAgIDxvdXRjb21lRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iaXNDb3JyZWN0X1JFU1BPTlNFLTEiIGNhcmRpbmFsaXR5PSJzaW5nbGUiIGJhc2VUeXBlPSJzdHJpbmciLz4KICAgPHRlbXBsYXRlRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iU0NPUkVfRUFDSF9DT1JSRUNUIiBjYXJkaW5hbGl0eT0ic2luZ2xlIiBiYXNlVHlwZT0iZmxvYXQiPgogICAgICA8ZGVmYXVsdFZhbHVlPgogICAgICAgICA8dmFsdWU+MTA8L3ZhbHVlPgogICAgICA8L2RlZmF1bHRWYWx1ZT4KICAgPC90ZW1wbGF0ZURlY2xhcmF0aW9uPgogICA8dGVtcGxhdGVEZWNsYXJhdGlvbiBpZGVudGlmaWVyPSJTQ09SRV9FQUNIX1dST05HIiBjYXJkaW5hbGl0eT0ic2luZ2xlIiBiYXNlVHlwZT0iZmxvYXQiPgogICAgICA8ZGVmYXVsdFZhbHVlPgogICAgICAgICA8dmFsdWU+MDwvdmFsdWU+CiAgICAgIDwvZGVmYXVsdFZhbHVlPgogICA8L3RlbXBsYXRlRGVjbGFyYXRpb24+CiAgIDx0ZW1wbGF0ZURlY2xhcmF0aW9uIGlkZW50aWZpZXI9IlNDT1JFX0FMTF9DT1JSRUNUIiBjYXJkaW5hbGl0eT0ic2luZ2xlIiBiYXNlVHlwZT0iZmxvYXQiPgogICA8L3RlbXBsYXRlRGVjbGFyYXRpb24+CiAgIDx0ZW1wbGF0ZURlY2xhcmF0aW9uIGlkZW50aWZpZXI9IlNDT1JFX01JTklNVU0iIGNhcmRpbmFsaXR5PSJzaW5nbGUiIGJhc2VUeXBlPSJmbG9hdCI+CiAgIDwvdGVtcGxhdGVEZWNsYXJhdGlvbj4KICAgPHRlbXBsYXRlRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iU0NPUkVfVU5BTlNXRVJFRCIgY2FyZGluYWxpdHk9InNpbmdsZSIgYmFzZVR5cGU9ImZsb2F0Ij4KICAgICAgPGRlZmF1bHRWYWx1ZT4KICAgICAgICAgPHZhbHVlPjA8L3ZhbHVlPgogICAgICA8L2RlZmF1bHRWYWx1ZT4KICAgPC90ZW1wbGF0ZURlY2xhcmF0aW9uPgogICA8aXRlbUJvZHk+CiAgICAgIDxkaXYgY2xhc3M9InF1ZXN0aW9uLW1haW4taWxsdXN0cmF0aW9uIj4KICAgICAgPC9kaXY+CiAgICAgIDxkaXY+CiAgICAgICAgIHsxfQogICAgICAgICA8cD4KICAgICAgICAgICAgPHRleHRFbnRyeUludGVyYWN0aW9uIHJlc3BvbnNlSWRlbnRpZmllcj0iUkVTUE9OU0UtMSIvPgogICAgICAgICA8L3A+CiAgICAgIDwvZGl2PgogICA8L2l0ZW1Cb2R5PgogICA8cmVzcG9uc2VQcm9jZXNzaW5nPgogICAgICA8cmVzcG9uc2VDb25kaXRpb24+CiAgICAgICAgIDxyZXNwb25zZUlmPgogICAgICAgICAgICA8b3I+CiAgICAgICAgICAgICAgIDxzdHJpbmdNYXRjaCBjYXNlU2Vuc2l0aXZlPSJmYWxzZSI+CiAgICAgICAgICAgICAgICAgIDxiYXNlVmFsdWUgYmFzZVR5cGU9InN0cmluZyI+ezN9PC9iYXNlVmFsdWU+CiAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJSRVNQT05TRS0xIi8+CiAgICAgICAgICAgICAgIDwvc3RyaW5nTWF0Y2g+CiAgICAgICAgICAgICAgIHs0fQogICAgICAgICAgICA8L29yPgogICAgICAgICAgICA8c2V0T3V0Y29tZVZhbHVlIGlkZW50aWZpZXI9IlNDT1JFIj4KICAgICAgICAgICAgICAgPHN1bT4KICAgICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlNDT1JFIi8+CiAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJTQ09SRV9FQUNIX0NPUlJFQ1QiLz4KICAgICAgICAgICAgICAgPC9zdW0+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICAgICA8c2V0T3V0Y29tZVZhbHVlIGlkZW50aWZpZXI9ImlzQ29ycmVjdF9SRVNQT05TRS0xIj4KICAgICAgICAgICAgICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0ic3RyaW5nIj50cnVlPC9iYXNlVmFsdWU+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlSWY+CiAgICAgICAgIDxyZXNwb25zZUVsc2U+CiAgICAgICAgICAgIDxzZXRPdXRjb21lVmFsdWUgaWRlbnRpZmllcj0iU0NPUkUiPgogICAgICAgICAgICAgICA8c3VtPgogICAgICAgICAgICAgICAgICA8dmFyaWFibGUgaWRlbnRpZmllcj0iU0NPUkUiLz4KICAgICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlNDT1JFX0VBQ0hfV1JPTkciLz4KICAgICAgICAgICAgICAgPC9zdW0+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlRWxzZT4KICAgICAgPC9yZXNwb25zZUNvbmRpdGlvbj4KICAgICAgPHJlc3BvbnNlQ29uZGl0aW9uPgogICAgICAgICA8cmVzcG9uc2VJZj4KICAgICAgICAgICAgPGFuZD4KICAgICAgICAgICAgICAgPGlzTnVsbD4KICAgICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlJFU1BPTlNFLTEiLz4KICAgICAgICAgICAgICAgPC9pc051bGw+CiAgICAgICAgICAgIDwvYW5kPgogICAgICAgICAgICA8c2V0T3V0Y29tZVZhbHVlIGlkZW50aWZpZXI9IlNDT1JFIj4KICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlNDT1JFX1VOQU5TV0VSRUQiLz4KICAgICAgICAgICAgPC9zZXRPdXRjb21lVmFsdWU+CiAgICAgICAgIDwvcmVzcG9uc2VJZj4KICAgICAgICAgPHJlc3BvbnNlRWxzZT4KICAgICAgICAgICAgPHNldE91dGNvbWVWYWx1ZSBpZGVudGlmaWVyPSJTQ09SRSI+CiAgICAgICAgICAgICAgIDxzdW0+CiAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJTQ09SRSIvPgogICAgICAgICAgICAgICA8L3N1bT4KICAgICAgICAgICAgPC9zZXRPdXRjb21lVmFsdWU+CiAgICAgICAgIDwvcmVzcG9uc2VFbHNlPgogICAgICA8L3Jlc3BvbnNlQ29uZGl0aW9uPgogICAgICA8cmVzcG9uc2VDb25kaXRpb24+CiAgICAgICAgIDxyZXNwb25zZUlmPgogICAgICAgICAgICA8YW5kPgogICAgICAgICAgICAgICA8aXNOdWxsPgogICAgICAgICAgICAgICAgICA8dmFyaWFibGUgaWRlbnRpZmllcj0iUkVTUE9OU0UtMSIvPgogICAgICAgICAgICAgICA8L2lzTnVsbD4KICAgICAgICAgICAgPC9hbmQ+CiAgICAgICAgICAgIDxzZXRPdXRjb21lVmFsdWUgaWRlbnRpZmllcj0iRkVFREJBQ0siPgogICAgICAgICAgICAgICA8YmFzZVZhbHVlIGJhc2VUeXBlPSJpZGVudGlmaWVyIj5mZWVkYmFja191bmFuc3dlcmVkPC9iYXNlVmFsdWU+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlSWY+CiAgICAgICAgIDxyZXNwb25zZUVsc2VJZj4KICAgICAgICAgICAgPGFuZD4KICAgICAgICAgICAgICAgPG9yPgogICAgICAgICAgICAgICAgICA8c3RyaW5nTWF0Y2ggY2FzZVNlbnNpdGl2ZT0iZmFsc2UiPgogICAgICAgICAgICAgICAgICAgICA8YmFzZVZhbHVlIGJhc2VUeXBlPSJzdHJpbmciPnszfTwvYmFzZVZhbHVlPgogICAgICAgICAgICAgICAgICAgICA8dmFyaWFibGUgaWRlbnRpZmllcj0iUkVTUE9OU0UtMSIvPgogICAgICAgICAgICAgICAgICA8L3N0cmluZ01hdGNoPgogICAgICAgICAgICAgICAgICB7NH0KICAgICAgICAgICAgICAgPC9vcj4KICAgICAgICAgICAgPC9hbmQ+CiAgICAgICAgICAgIDxzZXRPdXRjb21lVmFsdWUgaWRlbnRpZmllcj0iRkVFREJBQ0siPgogICAgICAgICAgICAgICA8YmFzZVZhbHVlIGJhc2VUeXBlPSJpZGVudGlmaWVyIj5mZWVkYmFja19jb3JyZWN0PC9iYXNlVmFsdWU+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlRWxzZUlmPgogICAgICAgICA8cmVzcG9uc2VFbHNlSWY+CiAgICAgICAgICAgIDxvcj4KICAgICAgICAgICAgICAgPG9yPgogICAgICAgICAgICAgICAgICA8c3RyaW5nTWF0Y2ggY2FzZVNlbnNpdGl2ZT0iZmFsc2UiPgogICAgICAgICAgICAgICAgICAgICA8YmFzZVZhbHVlIGJhc2VUeXBlPSJzdHJpbmciPnszfTwvYmFzZVZhbHVlPgogICAgICAgICAgICAgICAgICAgICA8dmFyaWFibGUgaWRlbnRpZmllcj0iUkVTUE9OU0UtMSIvPgogICAgICAgICAgICAgICAgICA8L3N0cmluZ01hdGNoPgogICAgICAgICAgICAgICAgICB7NH0KICAgICAgICAgICAgICAgPC9vcj4KICAgICAgICAgICAgPC9vcj4KICAgICAgICAgICAgPHNldE91dGNvbWVWYWx1ZSBpZGVudGlmaWVyPSJGRUVEQkFDSyI+CiAgICAgICAgICAgICAgIDxiYXNlVmFsdWUgYmFzZVR5cGU9ImlkZW50aWZpZXIiPmZlZWRiYWNrX3BhcnRpYWxseV9jb3JyZWN0PC9iYXNlVmFsdWU+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlRWxzZUlmPgogICAgICAgICA8cmVzcG9uc2VFbHNlPgogICAgICAgICAgICA8c2V0T3V0Y29tZVZhbHVlIGlkZW50aWZpZXI9IkZFRURCQUNLIj4KICAgICAgICAgICAgICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0iaWRlbnRpZmllciI+ZmVlZGJhY2tfd3Jvbmc8L2Jhc2VWYWx1ZT4KICAgICAgICAgICAgPC9zZXRPdXRjb21lVmFsdWU+CiAgICAgICAgIDwvcmVzcG9uc2VFbHNlPgogICAgICA8L3Jlc3BvbnNlQ29uZGl0aW9uPgogICAgICA8cmVzcG9uc2VDb25kaXRpb24+CiAgICAgICAgIDxyZXNwb25zZUlmPgogICAgICAgICAgICA8YW5kPgogICAgICAgICAgICAgICA8Z3RlPgogICAgICAgICAgICAgICAgICA8dmFyaWFibGUgaWRlbnRpZmllcj0iU0NPUkUiLz4KICAgICAgICAgICAgICAgICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0iZmxvYXQiPnsyfTwvYmFzZVZhbHVlPgogICAgICAgICAgICAgICA8L2d0ZT4KICAgICAgICAgICAgPC9hbmQ+CiAgICAgICAgICAgIDxzZXRPdXRjb21lVmFsdWUgaWRlbnRpZmllcj0iU0NPUkUiPgogICAgICAgICAgICAgICA8YmFzZVZhbHVlIGJhc2VUeXBlPSJmbG9hdCI+ezJ9PC9iYXNlVmFsdWU+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlSWY+CiAgICAgIDwvcmVzcG9uc2VDb25kaXRpb24+CiAgIDwvcmVzcG9uc2VQcm9jZXNzaW5nPgogICA8bW9kYWxGZWVkYmFjayBvdXRjb21lSWRlbnRpZmllcj0iRkVFREJBQ0siIGlkZW50aWZpZXI9ImZlZWRiYWNrX3VuYW5zd2VyZWQiIHNob3dIaWRlPSJzaG93Ij5VbmFuc3dlcmVkPC9tb2RhbEZlZWRiYWNrPgogICA8bW9kYWxGZWVkYmFjayBvdXRjb21lSWRlbnRpZmllcj0iRkVFREJBQ0siIGlkZW50aWZpZXI9ImZlZWRiYWNrX3dyb25nIiBzaG93SGlkZT0ic2hvdyI+V3JvbmcgYW5zd2VyPC9tb2RhbEZlZWRiYWNrPgogICA8bW9kYWxGZWVkYmFjayBvdXRjb21lSWRlbnRpZmllcj0iRkVFREJBQ0siIGlkZW50aWZpZXI9ImZlZWRiYWNrX2NvcnJlY3QiIHNob3dIaWRlPSJzaG93Ij5Db3JyZWN0IGFuc3dlcjwvbW9kYWxGZWVkYmFjaz4KICAgPG1vZGFsRmVlZGJhY2sgb3V0Y29tZUlkZW50aWZpZXI9IkZFRURCQUNLIiBpZGVudGlmaWVyPSJmZWVkYmFja19wYXJ0aWFsbHlfY29ycmVjdCIgc2hvd0hpZGU9InNob3ciPlBhcnRpYWxseSBjb3JyZWN0IGFuc3dlcjwvbW9kYWxGZWVkYmFjaz4KPC9hc3Nlc3NtZW50SXRlbT4=");
            return Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Filled once per NumericalQuestion variant with five arguments.
        /// </summary>
        private static string GetNumericAssessmentItemTemplate()
        {
            byte[] bytes = Convert.FromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiPz4KPGFzc2Vzc21lbnRJdGVtIHhzaTpzY2hlbWFMb2NhdGlvbj0iaHR0cDovL3d3dy5pbXNnbG9iYWwub3JnL3hzZC9pbXNxdGlfdjJwMSBodHRwOi8vd3d3Lmltc2dsb2JhbC5vcmcveHNkL3F0aS9xdGl2MnAxL2ltc3F0aV92MnAxLnhzZCIgaWRlbnRpZmllcj0iSURfNjQ0NzYyMjIiIHRpdGxlPSJ7MH0iIGFkYXB0aXZlPSJmYWxzZSIgdGltZURlcGVuZGVudD0iZmFsc2UiIHhtbG5zPSJodHRwOi8vd3d3Lmltc2dsb2JhbC5vcmcveHNkL2ltc3F0aV92MnAxIiAgIHhtbG5zOnhzaT0iaHR0cDovL3d3dy53My5vcmcvMjAwMS9YTUxTY2hlbWEtaW5zdGFuY2UiPgogICA8cmVzcG9uc2VEZWNsYXJhdGlvbiBpZGVudGlmaWVyPSJSRVNQT05TRS0xIiBjYXJkaW5hbGl0eT0ic2luZ2xlIiBiYXNlVHlwZT0iZmxvYXQiPgogICAgICA8Y29ycmVjdFJlc3BvbnNlPgogICAgICAgICA8dmFsdWU+ezN9PC92YWx1ZT4KICAgICAgPC9jb3JyZWN0UmVzcG9uc2U+CiAgIDwvcmVzcG9uc2VEZWNsYXJhdGlvbj4KICAgPG91dGNvbWVEZWNsYXJhdGlvbiBpZGVudGlmaWVyPSJTQ09SRSIgY2FyZGluYWxpdHk9InNpbmdsZSIgYmFzZVR5cGU9ImZsb2F0Ij4KICAgICAgPGRlZmF1bHRWYWx1ZT4KICAgICAgICAgPHZhbHVlPjA8L3ZhbHVlPgogICAgICA8L2RlZmF1bHRWYWx1ZT4KICAgPC9vdXRjb21lRGVjbGFyYXRpb24+CiAgIDxvdXRjb21lRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iRkVFREJBQ0siIGNhcmRpbmFsaXR5PSJzaW5nbGUiIGJhc2VUeXBlPSJpZGVudGlmaWVyIi8+CiAgIDxvdXRjb21lRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iaXNDb3JyZWN0X1JFU1BPTlNFLTEiIGNhcmRpbmFsaXR5PSJzaW5nbGUiIGJhc2VUeXBlPSJzdHJpbmciLz4KICAgPHRlbXBsYXRlRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iU0NPUkVfRUFDSF9DT1JSRUNUIiBjYXJkaW5hbGl0eT0ic2luZ2xlIiBiYXNlVHlwZT0iZmxvYXQiPgogICAgICA8ZGVmYXVsdFZhbHVlPgogICAgICAgICA8dmFsdWU+ezJ9PC92YWx1ZT4KICAgICAgPC9kZWZhdWx0VmFsdWU+CiAgIDwvdGVtcGxhdGVEZWNsYXJhdGlvbj4KICAgPHRlbXBsYXRlRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iU0NPUkVfRUFDSF9XUk9ORyIgY2FyZGluYWxpdHk9InNpbmdsZSIgYmFzZVR5cGU9ImZsb2F0Ij4KICAgICAgPGRlZmF1bHRWYWx1ZT4KICAgICAgICAgPHZhbHVlPjA8L3ZhbHVlPgogICAgICA8L2RlZmF1bHRWYWx1ZT4KICAgPC90ZW1wbGF0ZURlY2xhcmF0aW9uPgogICA8dGVtcGxhdGVEZWNsYXJhdGlvbiBpZGVudGlmaWVyPSJTQ09SRV9BTExfQ09SUkVDVCIgY2FyZGluYWxpdHk9InNpbmdsZSIgYmFzZVR5cGU9ImZsb2F0Ij4KICAgPC90ZW1wbGF0ZURlY2xhcmF0aW9uPgogICA8dGVtcGxhdGVEZWNsYXJhdGlvbiBpZGVudGlmaWVyPSJTQ09SRV9NSU5JTVVNIiBjYXJkaW5hbGl0eT0ic2luZ2xlIiBiYXNlVHlwZT0iZmxvYXQiPgogICA8L3RlbXBsYXRlRGVjbGFyYXRpb24+CiAgIDx0ZW1wbGF0ZURlY2xhcmF0aW9uIGlkZW50aWZpZXI9IlNDT1JFX1VOQU5TV0VSRUQiIGNhcmRpbmFsaXR5PSJzaW5nbGUiIGJhc2VUeXBlPSJmbG9hdCI+CiAgICAgIDxkZWZhdWx0VmFsdWU+CiAgICAgICAgIDx2YWx1ZT4wPC92YWx1ZT4KICAgICAgPC9kZWZhdWx0VmFsdWU+CiAgIDwvdGVtcGxhdGVEZWNsYXJhdGlvbj4KICAgPGl0ZW1Cb2R5PgogICAgICA8ZGl2IGNsYXNzPSJxdWVzdGlvbi1tYWluLWlsbHVzdHJhdGlvbiI+CiAgICAgIDwvZGl2PgogICAgICA8ZGl2PgogICAgICB7MX0KICAgICAgPHA+CiAgICAgICAgIDx0ZXh0RW50cnlJbnRlcmFjdGlvbiBleHBlY3RlZExlbmd0aD0iMCIgcmVzcG9uc2VJZGVudGlmaWVyPSJSRVNQT05TRS0xIi8+CiAgICAgIDwvcD4KICAgICAgPC9kaXY+CiAgIDwvaXRlbUJvZHk+CiAgIDxyZXNwb25zZVByb2Nlc3Npbmc+CiAgICAgIDxyZXNwb25zZUNvbmRpdGlvbj4KICAgICAgICAgPHJlc3BvbnNlSWY+CiAgICAgICAgICAgIDxhbmQ+CiAgICAgICAgICAgICAgIDxndGU+CiAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJSRVNQT05TRS0xIi8+CiAgICAgICAgICAgICAgICAgIDxiYXNlVmFsdWUgYmFzZVR5cGU9ImZsb2F0Ij57M308L2Jhc2VWYWx1ZT4KICAgICAgICAgICAgICAgPC9ndGU+CiAgICAgICAgICAgICAgIDxsdGU+CiAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJSRVNQT05TRS0xIi8+CiAgICAgICAgICAgICAgICAgIDxiYXNlVmFsdWUgYmFzZVR5cGU9ImZsb2F0Ij57NH08L2Jhc2VWYWx1ZT4KICAgICAgICAgICAgICAgPC9sdGU+CiAgICAgICAgICAgIDwvYW5kPgogICAgICAgICAgICA8c2V0T3V0Y29tZVZhbHVlIGlkZW50aWZpZXI9IlNDT1JFIj4KICAgICAgICAgICAgICAgPHN1bT4KICAgICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlNDT1JFIi8+CiAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJTQ09SRV9FQUNIX0NPUlJFQ1QiLz4KICAgICAgICAgICAgICAgPC9zdW0+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICAgICA8c2V0T3V0Y29tZVZhbHVlIGlkZW50aWZpZXI9ImlzQ29ycmVjdF9SRVNQT05TRS0xIj4KICAgICAgICAgICAgICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0ic3RyaW5nIj50cnVlPC9iYXNlVmFsdWU+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlSWY+CiAgICAgICAgIDxyZXNwb25zZUVsc2U+CiAgICAgICAgICAgIDxzZXRPdXRjb21lVmFsdWUgaWRlbnRpZmllcj0iU0NPUkUiPgogICAgICAgICAgICAgICA8c3VtPgogICAgICAgICAgICAgICAgICA8dmFyaWFibGUgaWRlbnRpZmllcj0iU0NPUkUiLz4KICAgICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlNDT1JFX0VBQ0hfV1JPTkciLz4KICAgICAgICAgICAgICAgPC9zdW0+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlRWxzZT4KICAgICAgPC9yZXNwb25zZUNvbmRpdGlvbj4KICAgICAgPHJlc3BvbnNlQ29uZGl0aW9uPgogICAgICAgICA8cmVzcG9uc2VJZj4KICAgICAgICAgICAgPGFuZD4KICAgICAgICAgICAgICAgPGlzTnVsbD4KICAgICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlJFU1BPTlNFLTEiLz4KICAgICAgICAgICAgICAgPC9pc051bGw+CiAgICAgICAgICAgIDwvYW5kPgogICAgICAgICAgICA8c2V0T3V0Y29tZVZhbHVlIGlkZW50aWZpZXI9IlNDT1JFIj4KICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlNDT1JFX1VOQU5TV0VSRUQiLz4KICAgICAgICAgICAgPC9zZXRPdXRjb21lVmFsdWU+CiAgICAgICAgIDwvcmVzcG9uc2VJZj4KICAgICAgICAgPHJlc3BvbnNlRWxzZT4KICAgICAgICAgICAgPHNldE91dGNvbWVWYWx1ZSBpZGVudGlmaWVyPSJTQ09SRSI+CiAgICAgICAgICAgICAgIDxzdW0+CiAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJTQ09SRSIvPgogICAgICAgICAgICAgICA8L3N1bT4KICAgICAgICAgICAgPC9zZXRPdXRjb21lVmFsdWU+CiAgICAgICAgIDwvcmVzcG9uc2VFbHNlPgogICAgICA8L3Jlc3BvbnNlQ29uZGl0aW9uPgogICAgICA8cmVzcG9uc2VDb25kaXRpb24+CiAgICAgICAgIDxyZXNwb25zZUlmPgogICAgICAgICAgICA8YW5kPgogICAgICAgICAgICAgICA8aXNOdWxsPgogICAgICAgICAgICAgICAgICA8dmFyaWFibGUgaWRlbnRpZmllcj0iUkVTUE9OU0UtMSIvPgogICAgICAgICAgICAgICA8L2lzTnVsbD4KICAgICAgICAgICAgPC9hbmQ+CiAgICAgICAgICAgIDxzZXRPdXRjb21lVmFsdWUgaWRlbnRpZmllcj0iRkVFREJBQ0siPgogICAgICAgICAgICAgICA8YmFzZVZhbHVlIGJhc2VUeXBlPSJpZGVudGlmaWVyIj5mZWVkYmFja191bmFuc3dlcmVkPC9iYXNlVmFsdWU+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlSWY+CiAgICAgICAgIDxyZXNwb25zZUVsc2VJZj4KICAgICAgICAgICAgPGFuZD4KICAgICAgICAgICAgICAgPGFuZD4KICAgICAgICAgICAgICAgICAgPGd0ZT4KICAgICAgICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlJFU1BPTlNFLTEiLz4KICAgICAgICAgICAgICAgICAgICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0iZmxvYXQiPnszfTwvYmFzZVZhbHVlPgogICAgICAgICAgICAgICAgICA8L2d0ZT4KICAgICAgICAgICAgICAgICAgPGx0ZT4KICAgICAgICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlJFU1BPTlNFLTEiLz4KICAgICAgICAgICAgICAgICAgICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0iZmxvYXQiPns0fTwvYmFzZVZhbHVlPgogICAgICAgICAgICAgICAgICA8L2x0ZT4KICAgICAgICAgICAgICAgPC9hbmQ+CiAgICAgICAgICAgIDwvYW5kPgogICAgICAgICAgICA8c2V0T3V0Y29tZVZhbHVlIGlkZW50aWZpZXI9IkZFRURCQUNLIj4KICAgICAgICAgICAgICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0iaWRlbnRpZmllciI+ZmVlZGJhY2tfY29ycmVjdDwvYmFzZVZhbHVlPgogICAgICAgICAgICA8L3NldE91dGNvbWVWYWx1ZT4KICAgICAgICAgPC9yZXNwb25zZUVsc2VJZj4KICAgICAgICAgPHJlc3BvbnNlRWxzZUlmPgogICAgICAgICAgICA8b3I+CiAgICAgICAgICAgICAgIDxhbmQ+CiAgICAgICAgICAgICAgICAgIDxndGU+CiAgICAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJSRVNQT05TRS0xIi8+CiAgICAgICAgICAgICAgICAgICAgIDxiYXNlVmFsdWUgYmFzZVR5cGU9ImZsb2F0Ij57M308L2Jhc2VWYWx1ZT4KICAgICAgICAgICAgICAgICAgPC9ndGU+CiAgICAgICAgICAgICAgICAgIDxsdGU+CiAgICAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJSRVNQT05TRS0xIi8+CiAgICAgICAgICAgICAgICAgICAgIDxiYXNlVmFsdWUgYmFzZVR5cGU9ImZsb2F0Ij57NH08L2Jhc2VWYWx1ZT4KICAgICAgICAgICAgICAgICAgPC9sdGU+CiAgICAgICAgICAgICAgIDwvYW5kPgogICAgICAgICAgICA8L29yPgogICAgICAgICAgICA8c2V0T3V0Y29tZVZhbHVlIGlkZW50aWZpZXI9IkZFRURCQUNLIj4KICAgICAgICAgICAgICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0iaWRlbnRpZmllciI+ZmVlZGJhY2tfcGFydGlhbGx5X2NvcnJlY3Q8L2Jhc2VWYWx1ZT4KICAgICAgICAgICAgPC9zZXRPdXRjb21lVmFsdWU+CiAgICAgICAgIDwvcmVzcG9uc2VFbHNlSWY+CiAgICAgICAgIDxyZXNwb25zZUVsc2U+CiAgICAgICAgICAgIDxzZXRPdXRjb21lVmFsdWUgaWRlbnRpZmllcj0iRkVFREJBQ0siPgogICAgICAgICAgICAgICA8YmFzZVZhbHVlIGJhc2VUeXBlPSJpZGVudGlmaWVyIj5mZWVkYmFja193cm9uZzwvYmFzZVZhbHVlPgogICAgICAgICAgICA8L3NldE91dGNvbWVWYWx1ZT4KICAgICAgICAgPC9yZXNwb25zZUVsc2U+CiAgICAgIDwvcmVzcG9uc2VDb25kaXRpb24+CiAgICAgIDxyZXNwb25zZUNvbmRpdGlvbj4KICAgICAgICAgPHJlc3BvbnNlSWY+CiAgICAgICAgICAgIDxhbmQ+CiAgICAgICAgICAgICAgIDxndGU+CiAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJTQ09SRSIvPgogICAgICAgICAgICAgICAgICA8YmFzZVZhbHVlIGJhc2VUeXBlPSJmbG9hdCI+ezJ9PC9iYXNlVmFsdWU+CiAgICAgICAgICAgICAgIDwvZ3RlPgogICAgICAgICAgICA8L2FuZD4KICAgICAgICAgICAgPHNldE91dGNvbWVWYWx1ZSBpZGVudGlmaWVyPSJTQ09SRSI+CiAgICAgICAgICAgICAgIDxiYXNlVmFsdWUgYmFzZVR5cGU9ImZsb2F0Ij57Mn08L2Jhc2VWYWx1ZT4KICAgICAgICAgICAgPC9zZXRPdXRjb21lVmFsdWU+CiAgICAgICAgIDwvcmVzcG9uc2VJZj4KICAgICAgPC9yZXNwb25zZUNvbmRpdGlvbj4KICAgPC9yZXNwb25zZVByb2Nlc3Npbmc+CiAgIDxtb2RhbEZlZWRiYWNrIG91dGNvbWVJZGVudGlmaWVyPSJGRUVEQkFDSyIgaWRlbnRpZmllcj0iZmVlZGJhY2tfdW5hbnN3ZXJlZCIgc2hvd0hpZGU9InNob3ciPlVuYW5zd2VyZWQ8L21vZGFsRmVlZGJhY2s+CiAgIDxtb2RhbEZlZWRiYWNrIG91dGNvbWVJZGVudGlmaWVyPSJGRUVEQkFDSyIgaWRlbnRpZmllcj0iZmVlZGJhY2tfd3JvbmciIHNob3dIaWRlPSJzaG93Ij5Xcm9uZyBhbnN3ZXI8L21vZGFsRmVlZGJhY2s+CiAgIDxtb2RhbEZlZWRiYWNrIG91dGNvbWVJZGVudGlmaWVyPSJGRUVEQkFDSyIgaWRlbnRpZmllcj0iZmVlZGJhY2tfY29ycmVjdCIgc2hvd0hpZGU9InNob3ciPkNvcnJlY3QgYW5zd2VyPC9tb2RhbEZlZWRiYWNrPgogICA8bW9kYWxGZWVkYmFjayBvdXRjb21lSWRlbnRpZmllcj0iRkVFREJBQ0siIGlkZW50aWZpZXI9ImZlZWRiYWNrX3BhcnRpYWxseV9jb3JyZWN0IiBzaG93SGlkZT0ic2hvdyI+UGFydGlhbGx5IGNvcnJlY3QgYW5zd2VyPC9tb2RhbEZlZWRiYWNrPgo8L2Fzc2Vzc21lbnRJdGVtPg==");
            return Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Filled once per TrueFalseQuestion variant with nine arguments.
        /// </summary>
        private static string GetMcqAssessmentItemTemplate()
        {
            byte[] bytes = Convert.FromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiPz4KPGFzc2Vzc21lbnRJdGVtIHhzaTpzY2hlbWFMb2NhdGlvbj0iaHR0cDovL3d3dy5pbXNnbG9iYWwub3JnL3hzZC9pbXNxdGlfdjJwMSBodHRwOi8vd3d3Lmltc2dsb2JhbC5vcmcveHNkL3F0aS9xdGl2MnAxL2ltc3F0aV92MnAxLnhzZCIgaWRlbnRpZmllcj0iezB9IiB0aXRsZT0iezB9IiBhZGFwdGl2ZT0iZmFsc2UiIHRpbWVEZXBlbmRlbnQ9ImZhbHNlIiB4bWxucz0iaHR0cDovL3d3dy5pbXNnbG9iYWwub3JnL3hzZC9pbXNxdGlfdjJwMSIgICB4bWxuczp4c2k9Imh0dHA6Ly93d3cudzMub3JnLzIwMDEvWE1MU2NoZW1hLWluc3RhbmNlIj4KICAgPHJlc3BvbnNlRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iUkVTUE9OU0UtMSIgY2FyZGluYWxpdHk9InNpbmdsZSIgYmFzZVR5cGU9ImlkZW50aWZpZXIiPgogICAgICA8Y29ycmVjdFJlc3BvbnNlPgogICAgICAgICA8dmFsdWU+c2ltcGxlQ2hvaWNlX3swfV97M308L3ZhbHVlPgogICAgICA8L2NvcnJlY3RSZXNwb25zZT4KICAgICAgPG1hcHBpbmcgZGVmYXVsdFZhbHVlPSIwIiBsb3dlckJvdW5kPSJ7Mn0iIHVwcGVyQm91bmQ9InsyfSI+CiAgICAgICAgIDxtYXBFbnRyeSBtYXBLZXk9InNpbXBsZUNob2ljZV97MH1fezN9IiBtYXBwZWRWYWx1ZT0iezJ9Ii8+CiAgICAgIDwvbWFwcGluZz4KICAgPC9yZXNwb25zZURlY2xhcmF0aW9uPgogICA8b3V0Y29tZURlY2xhcmF0aW9uIGlkZW50aWZpZXI9IlNDT1JFIiBjYXJkaW5hbGl0eT0ic2luZ2xlIiBiYXNlVHlwZT0iZmxvYXQiPgogICAgICA8ZGVmYXVsdFZhbHVlPgogICAgICAgICA8dmFsdWU+MDwvdmFsdWU+CiAgICAgIDwvZGVmYXVsdFZhbHVlPgogICA8L291dGNvbWVEZWNsYXJhdGlvbj4KICAgPG91dGNvbWVEZWNsYXJhdGlvbiBpZGVudGlmaWVyPSJGRUVEQkFDSyIgY2FyZGluYWxpdHk9InNpbmdsZSIgYmFzZVR5cGU9ImlkZW50aWZpZXIiLz4KICAgPHRlbXBsYXRlRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iU0NPUkVfRUFDSF9DT1JSRUNUIiBjYXJkaW5hbGl0eT0ic2luZ2xlIiBiYXNlVHlwZT0iZmxvYXQiPgogICAgICA8ZGVmYXVsdFZhbHVlPgogICAgICAgICA8dmFsdWU+ezJ9PC92YWx1ZT4KICAgICAgPC9kZWZhdWx0VmFsdWU+CiAgIDwvdGVtcGxhdGVEZWNsYXJhdGlvbj4KICAgPHRlbXBsYXRlRGVjbGFyYXRpb24gaWRlbnRpZmllcj0iU0NPUkVfRUFDSF9XUk9ORyIgY2FyZGluYWxpdHk9InNpbmdsZSIgYmFzZVR5cGU9ImZsb2F0Ij4KICAgICAgPGRlZmF1bHRWYWx1ZT4KICAgICAgICAgPHZhbHVlPjA8L3ZhbHVlPgogICAgICA8L2RlZmF1bHRWYWx1ZT4KICAgPC90ZW1wbGF0ZURlY2xhcmF0aW9uPgogICA8dGVtcGxhdGVEZWNsYXJhdGlvbiBpZGVudGlmaWVyPSJTQ09SRV9BTExfQ09SUkVDVCIgY2FyZGluYWxpdHk9InNpbmdsZSIgYmFzZVR5cGU9ImZsb2F0Ij4KICAgPC90ZW1wbGF0ZURlY2xhcmF0aW9uPgogICA8dGVtcGxhdGVEZWNsYXJhdGlvbiBpZGVudGlmaWVyPSJTQ09SRV9NSU5JTVVNIiBjYXJkaW5hbGl0eT0ic2luZ2xlIiBiYXNlVHlwZT0iZmxvYXQiPgogICA8L3RlbXBsYXRlRGVjbGFyYXRpb24+CiAgIDx0ZW1wbGF0ZURlY2xhcmF0aW9uIGlkZW50aWZpZXI9IlNDT1JFX1VOQU5TV0VSRUQiIGNhcmRpbmFsaXR5PSJzaW5nbGUiIGJhc2VUeXBlPSJmbG9hdCI+CiAgICAgIDxkZWZhdWx0VmFsdWU+CiAgICAgICAgIDx2YWx1ZT4wPC92YWx1ZT4KICAgICAgPC9kZWZhdWx0VmFsdWU+CiAgIDwvdGVtcGxhdGVEZWNsYXJhdGlvbj4KICAgPGl0ZW1Cb2R5PgogICAgICA8ZGl2IGNsYXNzPSJxdWVzdGlvbi1tYWluLWlsbHVzdHJhdGlvbiI+CiAgICAgIDwvZGl2PgogICAgICA8ZGl2PgogICAgICAgICB7MX0KICAgICAgPC9kaXY+CiAgICAgIDxjaG9pY2VJbnRlcmFjdGlvbiByZXNwb25zZUlkZW50aWZpZXI9IlJFU1BPTlNFLTEiIHNodWZmbGU9InRydWUiIG1heENob2ljZXM9IjEiIG9yaWVudGF0aW9uPSJ2ZXJ0aWNhbCI+CiAgICAgICAgIDxwcm9tcHQ+PC9wcm9tcHQ+CgogICAgICAgICA8c2ltcGxlQ2hvaWNlIGlkZW50aWZpZXI9InNpbXBsZUNob2ljZV97MH1fMSI+CiAgICAgICAgICAgIDxkaXY+CiAgICAgICAgICAgICAgIHs0fQogICAgICAgICAgICA8L2Rpdj4KICAgICAgICAgPC9zaW1wbGVDaG9pY2U+CiAgICAgICAgIDxzaW1wbGVDaG9pY2UgaWRlbnRpZmllcj0ic2ltcGxlQ2hvaWNlX3swfV8yIj4KICAgICAgICAgICAgPGRpdj4KICAgICAgICAgICAgICAgezV9CiAgICAgICAgICAgIDwvZGl2PgogICAgICAgICA8L3NpbXBsZUNob2ljZT4KICAgICAgICAgPHNpbXBsZUNob2ljZSBpZGVudGlmaWVyPSJzaW1wbGVDaG9pY2VfezB9XzMiPgogICAgICAgICAgICA8ZGl2PgogICAgICAgICAgICAgICB7Nn0KICAgICAgICAgICAgPC9kaXY+CiAgICAgICAgIDwvc2ltcGxlQ2hvaWNlPgogICAgICAgICA8c2ltcGxlQ2hvaWNlIGlkZW50aWZpZXI9InNpbXBsZUNob2ljZV97MH1fNCI+CiAgICAgICAgICAgIDxkaXY+CiAgICAgICAgICAgICAgIHs3fQogICAgICAgICAgICA8L2Rpdj4KICAgICAgICAgPC9zaW1wbGVDaG9pY2U+CiAgICAgICAgIDxzaW1wbGVDaG9pY2UgaWRlbnRpZmllcj0ic2ltcGxlQ2hvaWNlX3swfV81Ij4KICAgICAgICAgICAgPGRpdj4KICAgICAgICAgICAgICAgezh9CiAgICAgICAgICAgIDwvZGl2PgogICAgICAgICA8L3NpbXBsZUNob2ljZT4KICAgICAgPC9jaG9pY2VJbnRlcmFjdGlvbj4KICAgICAgPHA+wqA8L3A+CiAgIDwvaXRlbUJvZHk+CiAgIDxyZXNwb25zZVByb2Nlc3Npbmc+CiAgICAgIDxyZXNwb25zZUNvbmRpdGlvbj4KICAgICAgICAgPHJlc3BvbnNlSWY+CiAgICAgICAgICAgIDxhbmQ+CiAgICAgICAgICAgICAgIDxpc051bGw+CiAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJSRVNQT05TRS0xIi8+CiAgICAgICAgICAgICAgIDwvaXNOdWxsPgogICAgICAgICAgICA8L2FuZD4KICAgICAgICAgICAgPHNldE91dGNvbWVWYWx1ZSBpZGVudGlmaWVyPSJTQ09SRSI+CiAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJTQ09SRV9VTkFOU1dFUkVEIi8+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlSWY+CiAgICAgICAgIDxyZXNwb25zZUVsc2U+CiAgICAgICAgICAgIDxzZXRPdXRjb21lVmFsdWUgaWRlbnRpZmllcj0iU0NPUkUiPgogICAgICAgICAgICAgICA8c3VtPgogICAgICAgICAgICAgICAgICA8dmFyaWFibGUgaWRlbnRpZmllcj0iU0NPUkUiLz4KICAgICAgICAgICAgICAgICAgPG1hcFJlc3BvbnNlIGlkZW50aWZpZXI9IlJFU1BPTlNFLTEiLz4KICAgICAgICAgICAgICAgPC9zdW0+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlRWxzZT4KICAgICAgPC9yZXNwb25zZUNvbmRpdGlvbj4KICAgICAgPHJlc3BvbnNlQ29uZGl0aW9uPgogICAgICAgICA8cmVzcG9uc2VJZj4KICAgICAgICAgICAgPGFuZD4KICAgICAgICAgICAgICAgPGlzTnVsbD4KICAgICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlJFU1BPTlNFLTEiLz4KICAgICAgICAgICAgICAgPC9pc051bGw+CiAgICAgICAgICAgIDwvYW5kPgogICAgICAgICAgICA8c2V0T3V0Y29tZVZhbHVlIGlkZW50aWZpZXI9IkZFRURCQUNLIj4KICAgICAgICAgICAgICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0iaWRlbnRpZmllciI+ZmVlZGJhY2tfdW5hbnN3ZXJlZDwvYmFzZVZhbHVlPgogICAgICAgICAgICA8L3NldE91dGNvbWVWYWx1ZT4KICAgICAgICAgPC9yZXNwb25zZUlmPgogICAgICAgICA8cmVzcG9uc2VFbHNlSWY+CiAgICAgICAgICAgIDxhbmQ+CiAgICAgICAgICAgICAgIDxtYXRjaD4KICAgICAgICAgICAgICAgICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlJFU1BPTlNFLTEiLz4KICAgICAgICAgICAgICAgICAgPGNvcnJlY3QgaWRlbnRpZmllcj0iUkVTUE9OU0UtMSIvPgogICAgICAgICAgICAgICA8L21hdGNoPgogICAgICAgICAgICA8L2FuZD4KICAgICAgICAgICAgPHNldE91dGNvbWVWYWx1ZSBpZGVudGlmaWVyPSJGRUVEQkFDSyI+CiAgICAgICAgICAgICAgIDxiYXNlVmFsdWUgYmFzZVR5cGU9ImlkZW50aWZpZXIiPmZlZWRiYWNrX2NvcnJlY3Q8L2Jhc2VWYWx1ZT4KICAgICAgICAgICAgPC9zZXRPdXRjb21lVmFsdWU+CiAgICAgICAgIDwvcmVzcG9uc2VFbHNlSWY+CiAgICAgICAgIDxyZXNwb25zZUVsc2VJZj4KICAgICAgICAgICAgPG9yPgogICAgICAgICAgICAgICA8bWF0Y2g+CiAgICAgICAgICAgICAgICAgIDx2YXJpYWJsZSBpZGVudGlmaWVyPSJSRVNQT05TRS0xIi8+CiAgICAgICAgICAgICAgICAgIDxjb3JyZWN0IGlkZW50aWZpZXI9IlJFU1BPTlNFLTEiLz4KICAgICAgICAgICAgICAgPC9tYXRjaD4KICAgICAgICAgICAgPC9vcj4KICAgICAgICAgICAgPHNldE91dGNvbWVWYWx1ZSBpZGVudGlmaWVyPSJGRUVEQkFDSyI+CiAgICAgICAgICAgICAgIDxiYXNlVmFsdWUgYmFzZVR5cGU9ImlkZW50aWZpZXIiPmZlZWRiYWNrX3BhcnRpYWxseV9jb3JyZWN0PC9iYXNlVmFsdWU+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlRWxzZUlmPgogICAgICAgICA8cmVzcG9uc2VFbHNlPgogICAgICAgICAgICA8c2V0T3V0Y29tZVZhbHVlIGlkZW50aWZpZXI9IkZFRURCQUNLIj4KICAgICAgICAgICAgICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0iaWRlbnRpZmllciI+ZmVlZGJhY2tfd3Jvbmc8L2Jhc2VWYWx1ZT4KICAgICAgICAgICAgPC9zZXRPdXRjb21lVmFsdWU+CiAgICAgICAgIDwvcmVzcG9uc2VFbHNlPgogICAgICA8L3Jlc3BvbnNlQ29uZGl0aW9uPgogICAgICA8cmVzcG9uc2VDb25kaXRpb24+CiAgICAgICAgIDxyZXNwb25zZUlmPgogICAgICAgICAgICA8YW5kPgogICAgICAgICAgICAgICA8Z3RlPgogICAgICAgICAgICAgICAgICA8dmFyaWFibGUgaWRlbnRpZmllcj0iU0NPUkUiLz4KICAgICAgICAgICAgICAgICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0iZmxvYXQiPnsyfTwvYmFzZVZhbHVlPgogICAgICAgICAgICAgICA8L2d0ZT4KICAgICAgICAgICAgPC9hbmQ+CiAgICAgICAgICAgIDxzZXRPdXRjb21lVmFsdWUgaWRlbnRpZmllcj0iU0NPUkUiPgogICAgICAgICAgICAgICA8YmFzZVZhbHVlIGJhc2VUeXBlPSJmbG9hdCI+ezJ9PC9iYXNlVmFsdWU+CiAgICAgICAgICAgIDwvc2V0T3V0Y29tZVZhbHVlPgogICAgICAgICA8L3Jlc3BvbnNlSWY+CiAgICAgIDwvcmVzcG9uc2VDb25kaXRpb24+CiAgIDwvcmVzcG9uc2VQcm9jZXNzaW5nPgogICA8bW9kYWxGZWVkYmFjayBvdXRjb21lSWRlbnRpZmllcj0iRkVFREJBQ0siIGlkZW50aWZpZXI9ImZlZWRiYWNrX3VuYW5zd2VyZWQiIHNob3dIaWRlPSJzaG93Ij5VbmFuc3dlcmVkPC9tb2RhbEZlZWRiYWNrPgogICA8bW9kYWxGZWVkYmFjayBvdXRjb21lSWRlbnRpZmllcj0iRkVFREJBQ0siIGlkZW50aWZpZXI9ImZlZWRiYWNrX3dyb25nIiBzaG93SGlkZT0ic2hvdyI+V3JvbmcgYW5zd2VyPC9tb2RhbEZlZWRiYWNrPgogICA8bW9kYWxGZWVkYmFjayBvdXRjb21lSWRlbnRpZmllcj0iRkVFREJBQ0siIGlkZW50aWZpZXI9ImZlZWRiYWNrX2NvcnJlY3QiIHNob3dIaWRlPSJzaG93Ij5Db3JyZWN0IGFuc3dlcjwvbW9kYWxGZWVkYmFjaz4KICAgPG1vZGFsRmVlZGJhY2sgb3V0Y29tZUlkZW50aWZpZXI9IkZFRURCQUNLIiBpZGVudGlmaWVyPSJmZWVkYmFja19wYXJ0aWFsbHlfY29ycmVjdCIgc2hvd0hpZGU9InNob3ciPlBhcnRpYWxseSBjb3JyZWN0IGFuc3dlcjwvbW9kYWxGZWVkYmFjaz4KPC9hc3Nlc3NtZW50SXRlbT4=");
            return Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Filled once per alternative short-text answer with a single argument, the escaped
        /// answer. Its outputs are joined into the short-text template's fifth argument.
        /// </summary>
        private static string GetAlternativeTextAnsTemplate()
        {
            byte[] bytes = Convert.FromBase64String("PHN0cmluZ01hdGNoIGNhc2VTZW5zaXRpdmU9ImZhbHNlIj4KICAgPGJhc2VWYWx1ZSBiYXNlVHlwZT0ic3RyaW5nIj57MH08L2Jhc2VWYWx1ZT4KICAgPHZhcmlhYmxlIGlkZW50aWZpZXI9IlJFU1BPTlNFLTEiLz4KPC9zdHJpbmdNYXRjaD4K");
            return Encoding.UTF8.GetString(bytes);
        }

    }

}
