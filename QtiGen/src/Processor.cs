/*
 * Packages quiz content as a zip of QTI 1.2 assessments. Each HTML file becomes a text-only item
 * in one shared assessment, and each C# source file becomes its own assessment, built from several
 * compiled question variants. CreateQti runs the pipeline in a fixed order: DoHtml and DoCSharp
 * build in-memory object trees of the XML-serializable types, then CreateQtiArchive writes each
 * tree as XML beside a manifest and a meta file, zips them and removes the temporary files. Every
 * path is relative to the current working directory. A failure while building one C# assessment is
 * only logged, but a failure while writing the output is rethrown.
 */
using System.IO.Compression;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace Utilities.Courses.Qti12
{
    /// <summary>
    /// Stateless, so the only state shared between steps is the set of files and directories in the
    /// working directory.
    /// </summary>
    public static class Processor
    {
        /// <summary>
        /// Written at the working-directory root and added to the zip as a root entry; any existing
        /// file of that name is overwritten and then deleted.
        /// </summary>
        public const string ImsManifestFile = "imsmanifest.xml";
        /// <summary>
        /// Name reused inside every per-assessment directory, so each directory holds its own copy.
        /// </summary>
        public const string AssessmentMetaFile = "assessment_meta.xml";

        /// <summary>
        /// HTML files are read before any C# file is compiled, and an unreadable HTML file throws
        /// from here before anything is written. qVariants sets how many items each C# assessment
        /// gets.
        /// </summary>
        public static void CreateQti(List<string> htmlFiles, List<string> csFiles, string[] libs, string[] refs, int qVariants, string quizName, string quizId)
        {
            questestinteropType htmlQit = DoHtml(htmlFiles, quizName);
            List<questestinteropType> csQits = DoCSharp(csFiles, libs, refs, qVariants);
            CreateQtiArchive(quizId, htmlQit, csQits);
            return;
        }

        /// <summary>
        /// Works in two phases. The first writes the manifest, one directory per assessment and the
        /// zip, rethrowing on failure. The second deletes everything written except the zip, only
        /// logging failures. The directory and file names are rebuilt separately in the write, zip
        /// and delete steps, so all three must be changed together.
        /// </summary>
        private static void CreateQtiArchive(string quizId, questestinteropType htmlQit, List<questestinteropType> csQits)
        {
            string assessmentMetaFile;
            string assessmentFile;
            try
            {
                // Overwrites any manifest already present in the working directory.
                File.WriteAllText(ImsManifestFile, GetImsManifest());
                //===Html Dir Creation===
                //Create Directory
                string dirName = quizId + "-html";
                // CreateDirectory does nothing if the directory exists, so stale files there are
                // overwritten rather than cleared.
                Directory.CreateDirectory(dirName);
                //Assessment Meta file
                assessmentMetaFile = Path.Combine(dirName, AssessmentMetaFile);
                // Both format arguments are the directory name, so the meta file's identifier and
                // title are the same text.
                File.WriteAllText(assessmentMetaFile, GetAssessmentMetaInfo(dirName, dirName));
                //Serialize XML
                assessmentFile = Path.Combine(dirName, Path.ChangeExtension(dirName, ".xml"));
                XmlSerializer xsHtml = new XmlSerializer(typeof(questestinteropType));
                using (TextWriter writer = new StreamWriter(assessmentFile))
                {
                    xsHtml.Serialize(writer, htmlQit);
                }
                for (int i = 0; i < csQits.Count; i++)
                {
                    // The index is padded to four digits, so i = 3 gives "quiz7-q0003". An index
                    // of 10000 or more simply gets more digits.
                    Directory.CreateDirectory($"{quizId}-q{i:0000}");
                    string csMetaFile = Path.Combine($"{quizId}-q{i:0000}", AssessmentMetaFile);
                    File.WriteAllText(csMetaFile,
                        GetAssessmentMetaInfo(
                            $"{quizId}-q{i:0000}",
                            $"{quizId}-q{i:0000}"
                        ));
                    string csAssessmentFile = Path.Combine($"{quizId}-q{i:0000}", Path.ChangeExtension($"{quizId}-q{i:0000}", ".xml"));
                    XmlSerializer xsCs = new XmlSerializer(typeof(questestinteropType));
                    using (TextWriter writer = new StreamWriter(csAssessmentFile))
                    {
                        xsCs.Serialize(writer, csQits[i]);
                    }
                }

                // FileMode.Create truncates an existing zip of the same name instead of appending
                // to it.
                using (FileStream zipToOpen = new FileStream(Path.ChangeExtension(quizId, ".zip"), FileMode.Create))
                {
                    using (ZipArchive archive = new ZipArchive(zipToOpen, ZipArchiveMode.Create))
                    {
                        // The entry name is the same relative path used on disk, so the archive
                        // mirrors the directory layout.
                        archive.CreateEntryFromFile(ImsManifestFile, ImsManifestFile, CompressionLevel.Fastest);
                        //Load Html data
                        archive.CreateEntryFromFile(assessmentMetaFile, assessmentMetaFile, CompressionLevel.Fastest);
                        archive.CreateEntryFromFile(assessmentFile, assessmentFile, CompressionLevel.Fastest);
                        // Rebuilds the same per-question paths as the write loop above; both must
                        // produce identical strings or CreateEntryFromFile will not find the file.
                        for (int i = 0; i < csQits.Count; i++)
                        {
                            var amFile = Path.Combine($"{quizId}-q{i:0000}", AssessmentMetaFile);
                            var acFile = Path.Combine($"{quizId}-q{i:0000}", Path.ChangeExtension($"{quizId}-q{i:0000}", ".xml"));
                            archive.CreateEntryFromFile(amFile, amFile, CompressionLevel.Fastest);
                            archive.CreateEntryFromFile(acFile, acFile, CompressionLevel.Fastest);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrowing skips the cleanup block below, so after a failure the manifest and
                // any written directories stay on disk.
                Console.WriteLine("Exception seen: " + ex.Message);
                throw;
            }
            try
            {
                // Files are deleted before their directory because Directory.Delete without the
                // recursive flag fails on a non-empty directory.
                File.Delete(ImsManifestFile);
                //Delete Html Data
                File.Delete(Path.Combine($"{quizId}-html", AssessmentMetaFile));
                File.Delete(Path.Combine($"{quizId}-html", Path.ChangeExtension($"{quizId}-html", ".xml")));
                Directory.Delete($"{quizId}-html");
                // Removes one directory per C# assessment, using the same index formatting as the
                // write loop.
                for (int i = 0; i < csQits.Count; i++)
                {
                    File.Delete(Path.Combine($"{quizId}-q{i:0000}", AssessmentMetaFile));
                    File.Delete(Path.Combine($"{quizId}-q{i:0000}", Path.ChangeExtension($"{quizId}-q{i:0000}", ".xml")));
                    Directory.Delete($"{quizId}-q{i:0000}");
                }
            }
            catch (Exception ex)
            {
                // Failures are swallowed, and the first failing delete stops the rest of the
                // cleanup, leaving later files and directories behind. The zip is never deleted.
                Console.WriteLine("Exception seen: " + ex.Message);
            }
        }

        /// <summary>
        /// Produces exactly one assessment per input file, in input order. A file that fails to
        /// compile still yields an entry, so list index i keeps matching directory "-q{i:0000}".
        /// </summary>
        private static List<questestinteropType> DoCSharp(List<string> csFiles, string[] libs, string[] refs, int qVariants)
        {
            List<questestinteropType> qits = new List<questestinteropType>();
            for (int i = 0; i < csFiles.Count; i++)
            {
                // The file's position i becomes the qId prefix of every item ident in that
                // assessment.
                questestinteropType qit = DoSingleCSharp(csFiles[i], libs, refs, qVariants, i);
                qits.Add(qit);
            }
            return qits;
        }

        /// <summary>
        /// Compiles the file once, then asks the compiled result for qVariants questions, one per
        /// variant index. On any exception it logs the error and returns the partly built object.
        /// That can leave section null, or leave ident and title unset when the failure is inside
        /// the variant loop.
        /// </summary>
        private static questestinteropType DoSingleCSharp(string csfile, string[] libs, string[] refs, int qVariants, int qId)
        {
            questestinteropType qit = new questestinteropType()
            {
                assessment = new assessmentType()
            };
            string filename = Path.GetFileNameWithoutExtension(csfile);
            try
            {
                byte[]? asm = CompilerAssistant.AssemblyFromSource(csfile, libs, refs);
                qit.assessment.section = new sectionType();
                // An empty array rather than null, so the serializer writes the metadata element
                // with no fields.
                qit.assessment.qtimetadata = new qtimetadatafieldType[] { };
                sectionType root = qit.assessment.section;
                root.ident = "root_section";
                // One item slot per variant; a slot is filled only when its loop iteration runs.
                root.item = new itemType[qVariants];
                string questionId = string.Empty;
                for (int q = 0; q < qVariants; q++)
                {
                    root.item[q] = new itemType();
                    // questionId is overwritten on each pass, so the assessment takes the id from
                    // the last variant. If that variant yields no question, the id is empty.
                    questionId = DoQuestionVariant(asm, qId, root.item[q], q, filename);
                }

                qit.assessment.ident = questionId;
                qit.assessment.title = questionId;
            }
            catch (Exception ex)
            {
                // Logs the full exception text, including its stack trace, prefixed with the file
                // name.
                Console.WriteLine($"{filename}: {ex.ToString()}");
            }

            return qit;
        }

        /// <summary>
        /// Fills thisItem in place and returns the question's Id, or an empty string when no
        /// question is found. Question kinds other than the three handled below get only metadata
        /// and a stem, with no response or scoring.
        /// </summary>
        private static string DoQuestionVariant(byte[]? asm, int qId, itemType thisItem, int variantId, string filename)
        {
            // variantId is passed through, so each loop pass in DoSingleCSharp can receive a
            // different question instance.
            QuestionBase question = Helpers.QuestionFromAssembly(asm, false, variantId)[0] as QuestionBase;
            string questionId = string.Empty;

            if (question == null)
            {
                // Returns before any field of thisItem is set, leaving an empty item in the
                // section.
                Console.WriteLine("Could not find a question in " + filename + ".");
                return questionId;
            }
            questionId = question.Id;
            if (question is TrueFalseQuestion)
            {
                // Called before Stem is read, so anything it sets up is in place when the stem is
                // taken.
                question.GetQuestion();
            }
            string stem = question.Stem;
            if (question is XyzQuestion)
            {
                // For this kind the stem comes from GetXyz instead of Stem.
                stem = (question as XyzQuestion).GetXyz();
            }

            thisItem.itemmetadata = new itemmetadataType();
            // The two metadata fields sit at fixed positions: 0 is the question type and 1 is the
            // points.
            thisItem.itemmetadata.qtimetadata = new qtimetadatafieldType[2];
            for (int i = 0; i < 2; i++)
            {
                thisItem.itemmetadata.qtimetadata[i] = new qtimetadatafieldType();
            }
            thisItem.itemmetadata.qtimetadata[0].fieldlabel = "question_type";
            // TrueFalseQuestion is exported as a multiple-choice item. A question matching none of
            // these three branches keeps a null fieldentry.
            if (question is TrueFalseQuestion)
            {
                thisItem.itemmetadata.qtimetadata[0].fieldentry = "multiple_choice_question";
            }
            else if (question is NumericalQuestion)
            {
                thisItem.itemmetadata.qtimetadata[0].fieldentry = "numerical_question";
            }
            else if (question is ShortTextQuestion)
            {
                thisItem.itemmetadata.qtimetadata[0].fieldentry = "short_answer_question";
            }

            thisItem.itemmetadata.qtimetadata[1].fieldlabel = "points_possible";
            thisItem.itemmetadata.qtimetadata[1].fieldentry = question.Marks.ToString();
            // Combines file index and variant, so file 2, variant 3 gives "2-3" and idents stay
            // unique across assessments.
            thisItem.ident = $"{qId}-{variantId}";
            thisItem.title = question.Id;
            thisItem.presentation = new presentationType()
            {
                material = new materialType()
            };
            thisItem.presentation.material.mattext = new mattextType()
            {
                texttype = "text/html",
                Value = stem
            };
            string corrId;
            string currString;
            if (question is TrueFalseQuestion)
            {
                // "response1" is the ident that respident in the scoring condition refers back to.
                thisItem.presentation.response_lid = new response_lidType()
                {
                    ident = "response1",
                    rcardinality = "Single",
                    render_choice = new render_choiceType[5]
                };
                // Always builds five choices, so AnswerOptions or XyzAnswerList must hold at least
                // five entries. Any other true/false subtype gets five empty choice texts.
                for (int j = 0; j < 5; j++)
                {
                    currString = "";
                    if (question is TruthQuestion)
                    {
                        currString = (question as TruthQuestion).AnswerOptions[j];
                    }
                    else if (question is XyzQuestion)
                    {
                        currString = (question as XyzQuestion).XyzAnswerList[j];
                    }
                    thisItem.presentation.response_lid.render_choice[j] = new render_choiceType()
                    {
                        response_label = new response_labelType()
                        {
                            ident = (1000 * variantId + j).ToString(),
                            material = new materialType()
                        }
                    };
                    thisItem.presentation.response_lid.render_choice[j].response_label.material.mattext = new mattextType()
                    {
                        texttype = "text/html",
                        Value = currString,
                    };
                }
                // Uses the same 1000-per-variant offset, so ExpectedAnswerCode must be a choice
                // index from 0 to 4. For example, variant 2 with code 1 gives "2001".
                corrId = (1000 * variantId + (question as TrueFalseQuestion).ExpectedAnswerCode).ToString();
                // Declares a SCORE variable from 0 to 100 and a single condition that sets it to
                // 100 when the response equals corrId.
                thisItem.resprocessing = new resprocessingType()
                {
                    outcomes = new outcomesType()
                    {
                        decvar = new decvarType()
                        {
                            maxvalue = "100",
                            minvalue = "0",
                            varname = "SCORE",
                            vartype = "Decimal"
                        }
                    },
                    respcondition = new respconditionType()
                    {
                        @continue = "No",
                        conditionvar = new conditionvarType()
                        {
                            ItemsElementName = new ItemsChoiceType[1],
                            Items = [new varType()
                                    {
                                        respident = "response1",
                                        Value = corrId
                                    }
                            ]
                        },
                        setvar = new setvarType()
                        {
                            action = "Set",
                            varname = "SCORE",
                            Value = "100"
                        }
                    }
                };
            }
            else if (question is NumericalQuestion)
            {
                // A free-entry Decimal field whose answer is checked against a range instead of a
                // list of choices.
                thisItem.presentation.response_str = new response_strType()
                {
                    ident = "response1",
                    rcardinality = "Single",
                    render_fib = new render_fibType()
                    {
                        fibtype = "Decimal",
                        response_label = new response_labelType()
                        {
                            ident = "answer1",
                        }
                    }
                };
                // ItemsElementName and Items are parallel arrays read through XmlChoiceIdentifier.
                // Position 0 is written as vargte holding AnsGTE, and position 1 as varlte holding
                // AnsLTE, so their order and lengths must match.
                thisItem.resprocessing = new resprocessingType()
                {
                    outcomes = new outcomesType()
                    {
                        decvar = new decvarType()
                        {
                            maxvalue = "100",
                            minvalue = "0",
                            varname = "SCORE",
                            vartype = "Decimal"
                        }
                    },
                    respcondition = new respconditionType()
                    {
                        @continue = "No",
                        conditionvar = new conditionvarType()
                        {
                            ItemsElementName = [ItemsChoiceType.vargte, ItemsChoiceType.varlte],
                            Items = [new varType() {
                                        respident = "response1",
                                        Value = (question as NumericalQuestion).AnsGTE
                                    },
                                new varType()
                                {
                                    respident = "response1",
                                    Value = (question as NumericalQuestion).AnsLTE
                                }
                            ]
                        },
                        setvar = new setvarType()
                        {
                            action = "Set",
                            varname = "SCORE",
                            Value = "100"
                        }
                    }
                };
            }
            else if (question is ShortTextQuestion)
            {
                // A text entry field with rshuffle set to "No" and no fibtype, unlike the
                // numerical branch.
                thisItem.presentation.response_str = new response_strType()
                {
                    ident = "response1",
                    rcardinality = "Single",
                    render_fib = new render_fibType()
                    {
                        response_label = new response_labelType()
                        {
                            ident = "answer1",
                            rshuffle = "No"
                        }
                    }
                };
                // conditionvar starts empty here and is filled after the initializer, because its
                // size depends on the number of accepted answers.
                thisItem.resprocessing = new resprocessingType()
                {
                    outcomes = new outcomesType()
                    {
                        decvar = new decvarType()
                        {
                            maxvalue = "100",
                            minvalue = "0",
                            varname = "SCORE",
                            vartype = "Decimal"
                        }
                    },
                    respcondition = new respconditionType()
                    {
                        @continue = "No",
                        conditionvar = new conditionvarType(),
                        setvar = new setvarType()
                        {
                            action = "Set",
                            varname = "SCORE",
                            Value = "100"
                        }
                    }
                };
                List<string> answers = (question as ShortTextQuestion).Answers;
                // Both arrays get the same length, as the choice-identifier pairing requires. With
                // no answers the condition has no entries.
                thisItem.resprocessing.respcondition.conditionvar.Items = new varType[answers.Count];
                thisItem.resprocessing.respcondition.conditionvar.ItemsElementName = new ItemsChoiceType[answers.Count];
                for (int ansIndex = 0; ansIndex < answers.Count; ansIndex++)
                {
                    // Each accepted answer becomes its own varequal element in the same condition,
                    // one per list entry.
                    thisItem.resprocessing.respcondition.conditionvar.ItemsElementName[ansIndex] =
                        ItemsChoiceType.varequal;
                    thisItem.resprocessing.respcondition.conditionvar.Items[ansIndex] =
                        new varType()
                        {
                            respident = "response1",
                            Value = answers[ansIndex]
                        };
                }
            }
            return questionId;
        }

        /// <summary>
        /// Builds the single HTML assessment, whose ident and title are quizName. The item array is
        /// sized to the file count and filled by position, so item order follows list order. An
        /// empty list gives a section with no items.
        /// </summary>
        private static questestinteropType DoHtml(List<string> htmlFiles, string quizName)
        {
            questestinteropType qit = new questestinteropType()
            {
                assessment = new assessmentType()
            };
            qit.assessment.section = new sectionType();
            qit.assessment.ident = quizName;
            qit.assessment.title = quizName;
            qit.assessment.qtimetadata = new qtimetadatafieldType[] { };
            sectionType root = qit.assessment.section;
            root.ident = "root_section";
            root.item = new itemType[htmlFiles.Count];
            int itemId = 0;
            foreach (string htmlFile in htmlFiles)
            {
                // The running itemId is the slot index that DoSingleHtml writes into.
                DoSingleHtml(htmlFile, root, itemId);
                itemId++;
            }
            return qit;
        }

        /// <summary>
        /// Overwrites the slot at itemIndex, so the caller must have sized rootSection.item to
        /// cover it. File names without extension become ident and title, so two inputs with the
        /// same name in different folders get the same ident.
        /// </summary>
        private static void DoSingleHtml(string fileName, sectionType rootSection, int itemIndex)
        {
            // The whole file is used unchanged as the item's HTML text, and read errors propagate
            // to CreateQti.
            string content = File.ReadAllText(fileName);
            string filename = Path.GetFileNameWithoutExtension(fileName);
            rootSection.item[itemIndex] = new itemType()
            {
                ident = filename,
                title = filename,
                itemmetadata = new itemmetadataType()
                {
                    qtimetadata = [
                        new qtimetadatafieldType()
                        {
                             // Marked as text only and worth 0 points, so these items carry no
                             // presentation response and no resprocessing.
                             fieldlabel = "question_type",
                             fieldentry = "text_only_question",
                        },
                        new qtimetadatafieldType()
                        {
                            fieldlabel = "points_possible",
                            fieldentry = "0",
                        }
                    ]
                },
                presentation = new presentationType()
                {
                    material = new materialType()
                    {
                        mattext = new mattextType()
                        {
                            texttype = "text/html",
                            Value = content
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The manifest text is stored base64-encoded and decoded as UTF-8 with no substitution, so
        /// every call returns identical content.
        /// </summary>
        private static string GetImsManifest()
        {
            byte[] data = Convert.FromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiPz4KPG1hbmlmZXN0IGlkZW50aWZpZXI9Ik1BTklGRVNUIiB4bWxucz0iaHR0cDovL3d3dy5pbXNnbG9iYWwub3JnL3hzZC9pbXNjcF92MXAxIj4KICAgPG1ldGFkYXRhPgogICA8L21ldGFkYXRhPgogICA8cmVzb3VyY2VzPgogICA8L3Jlc291cmNlcz4KPC9tYW5pZmVzdD4=");
            return System.Text.Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// The decoded UTF-8 text is used as a composite format string, with quizId as argument 0
        /// and quizName as argument 1. Any literal brace in that template must be doubled, or
        /// string.Format throws.
        /// </summary>
        private static string GetAssessmentMetaInfo(string quizId, string quizName)
        {
            byte[] data = Convert.FromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0iVVRGLTgiPz4KPHF1aXogaWRlbnRpZmllcj0iezB9IiB4bWxucz0iaHR0cDovL2NhbnZhcy5pbnN0cnVjdHVyZS5jb20veHNkL2NjY3YxcDAiIHhtbG5zOnhzaT0iaHR0cDovL3d3dy53My5vcmcvMjAwMS9YTUxTY2hlbWEtaW5zdGFuY2UiIHhzaTpzY2hlbWFMb2NhdGlvbj0iaHR0cDovL2NhbnZhcy5pbnN0cnVjdHVyZS5jb20veHNkL2NjY3YxcDAgaHR0cHM6Ly9jYW52YXMuaW5zdHJ1Y3R1cmUuY29tL3hzZC9jY2N2MXAwLnhzZCI+CiAgIDx0aXRsZT57MX08L3RpdGxlPgogICA8ZGVzY3JpcHRpb24+PC9kZXNjcmlwdGlvbj4KICAgPHNodWZmbGVfYW5zd2Vycz5mYWxzZTwvc2h1ZmZsZV9hbnN3ZXJzPgogICA8c2NvcmluZ19wb2xpY3k+a2VlcF9oaWdoZXN0PC9zY29yaW5nX3BvbGljeT4KICAgPGhpZGVfcmVzdWx0cz5hbHdheXM8L2hpZGVfcmVzdWx0cz4KICAgPHF1aXpfdHlwZT5hc3NpZ25tZW50PC9xdWl6X3R5cGU+CiAgIDxwb2ludHNfcG9zc2libGU+MC4wPC9wb2ludHNfcG9zc2libGU+CiAgIDxyZXF1aXJlX2xvY2tkb3duX2Jyb3dzZXI+ZmFsc2U8L3JlcXVpcmVfbG9ja2Rvd25fYnJvd3Nlcj4KICAgPHJlcXVpcmVfbG9ja2Rvd25fYnJvd3Nlcl9mb3JfcmVzdWx0cz5mYWxzZTwvcmVxdWlyZV9sb2NrZG93bl9icm93c2VyX2Zvcl9yZXN1bHRzPgogICA8cmVxdWlyZV9sb2NrZG93bl9icm93c2VyX21vbml0b3I+ZmFsc2U8L3JlcXVpcmVfbG9ja2Rvd25fYnJvd3Nlcl9tb25pdG9yPgogICA8bG9ja2Rvd25fYnJvd3Nlcl9tb25pdG9yX2RhdGE+PC9sb2NrZG93bl9icm93c2VyX21vbml0b3JfZGF0YT4KICAgPGFjY2Vzc19jb2RlPjwvYWNjZXNzX2NvZGU+CiAgIDxzaG93X2NvcnJlY3RfYW5zd2Vycz5mYWxzZTwvc2hvd19jb3JyZWN0X2Fuc3dlcnM+CiAgIDxhbm9ueW1vdXNfc3VibWlzc2lvbnM+ZmFsc2U8L2Fub255bW91c19zdWJtaXNzaW9ucz4KICAgPGNvdWxkX2JlX2xvY2tlZD5mYWxzZTwvY291bGRfYmVfbG9ja2VkPgogICA8dGltZV9saW1pdD4xNDQwPC90aW1lX2xpbWl0PgogICA8ZGlzYWJsZV90aW1lcl9hdXRvc3VibWlzc2lvbj5mYWxzZTwvZGlzYWJsZV90aW1lcl9hdXRvc3VibWlzc2lvbj4KICAgPGFsbG93ZWRfYXR0ZW1wdHM+MTwvYWxsb3dlZF9hdHRlbXB0cz4KICAgPG9uZV9xdWVzdGlvbl9hdF9hX3RpbWU+dHJ1ZTwvb25lX3F1ZXN0aW9uX2F0X2FfdGltZT4KICAgPGNhbnRfZ29fYmFjaz50cnVlPC9jYW50X2dvX2JhY2s+CiAgIDxhdmFpbGFibGU+ZmFsc2U8L2F2YWlsYWJsZT4KICAgPG9uZV90aW1lX3Jlc3VsdHM+ZmFsc2U8L29uZV90aW1lX3Jlc3VsdHM+CiAgIDxzaG93X2NvcnJlY3RfYW5zd2Vyc19sYXN0X2F0dGVtcHQ+ZmFsc2U8L3Nob3dfY29ycmVjdF9hbnN3ZXJzX2xhc3RfYXR0ZW1wdD4KICAgPG9ubHlfdmlzaWJsZV90b19vdmVycmlkZXM+ZmFsc2U8L29ubHlfdmlzaWJsZV90b19vdmVycmlkZXM+CiAgIDxtb2R1bGVfbG9ja2VkPmZhbHNlPC9tb2R1bGVfbG9ja2VkPgo8L3F1aXo+Cg==");
            return string.Format(System.Text.Encoding.UTF8.GetString(data), quizId, quizName);
        }
    }
}
