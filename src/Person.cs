/*
 * Holds one record's eight fields, in the column order each line printed in the tests follows.
 */
using System;

namespace OpenAndParseFile
{
    class Person
    {
        public int Reg { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Gender { get; set; }
        public string Country { get; set; }
        public int Age { get; set; }
        /// <summary>
        /// Unset, this prints as 0001-01-01, as the tests' short line shows.
        /// </summary>
        public DateTime Date { get; set; }
        public int Id { get; set; }
    }
}
