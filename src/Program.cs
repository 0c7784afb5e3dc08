/*
 * Reads a text file whose path comes from the "PathFile" app setting and parses each line into a
 * Person. Main then prints each Person back as one comma-joined line. Main loads the file and
 * hands its whole text to ParseData, which returns the list in file order.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace OpenAndParseFile
{
    class Program
    {
        static void Main(string[] args)

        {
            string strPath = string.Empty;
            string strBuffer = string.Empty;
            List<Person> ListPersons = null;

            strPath = ConfigurationManager.AppSettings["PathFile"].ToString();
            strBuffer = File.ReadAllText(strPath);
            ListPersons = ParseData(strBuffer);

            foreach (var item in ListPersons)
            {
                // The Date is printed as yyyy-MM-dd, so a date that could not be parsed shows as
                // 1900-01-01.
                Console.WriteLine(string.Join(",", item.Reg, item.FirstName, item.LastName, item.Gender, item.Country, item.Age, item.Date.ToString("yyyy-MM-dd"), item.Id));
            }

        }
        static List<Person> ParseData(string strBuffer)
        {
            List<Person> result = new List<Person>();

            // "\r\n" is listed before "\n" so that Windows line endings are removed whole instead
            // of leaving a trailing "\r" on the last field. Blank lines are dropped, but a line of
            // spaces still becomes a Person.
            string[] ArrayRecords = strBuffer.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var item in ArrayRecords)
            {
                // Fields are matched to properties by position only. Fields past index 7 match no
                // case and are ignored.
                string[] ArrayFields = item.Split(",");

                Person personItem = new Person();

                for (int i = 0; i < ArrayFields.Length; i++)
                {
                    // An empty field skips its case, so that property keeps whatever value a new
                    // Person starts with.
                    if (!string.IsNullOrEmpty(ArrayFields[i]))
                    {
                        int valInt = 0;
                        DateTime valDateTime = new DateTime(1900,1,1);

                        switch (i)
                        {
                            case 0:
                                // When parsing fails, TryParse sets valInt to 0. For example, "x"
                                // in position 0 gives Reg = 0.
                                int.TryParse(ArrayFields[i], out valInt);
                                personItem.Reg = valInt;
                                break;
                            case 1:
                                personItem.FirstName = ArrayFields[i];
                                break;
                            case 2:
                                personItem.LastName = ArrayFields[i];
                                break;
                            case 3:
                                personItem.Gender = ArrayFields[i];
                                break;
                            case 4:
                                personItem.Country = ArrayFields[i];
                                break;
                            case 5:
                                int.TryParse(ArrayFields[i], out valInt);
                                personItem.Age = valInt;
                                break;
                            case 6:
                                // For a non-empty date field that fails to parse, Date is set to
                                // the 1900-01-01 fallback set above.
                                if (DateTime.TryParse(ArrayFields[i], out DateTime valParsed))
                                {
                                    valDateTime = valParsed;
                                }
                                personItem.Date = valDateTime;
                                break;
                            case 7:
                                int.TryParse(ArrayFields[i], out valInt);
                                personItem.Id = valInt;
                                break;
                        }
                    }

                }

                // Every non-blank line adds a Person, even one whose fields all failed to parse.
                result.Add(personItem);
            }

            return result;
        }
      

    }

}
