/*
 * Scores a student's answers, checks fixed user name and password pairs, and looks for one
 * expected line in a per-user CSV file. Before scoring or checking, testFunc and testUserCheck
 * each append one "id,address" line per network interface to system.config.oycb in the working
 * directory. testFunc adds up to 80 points from five checks. testFuncApp2 returns 80 when the CSV
 * holds the expected line and 50 otherwise.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace testScript
{
    public class testClass
    {
        /// <summary>
        /// True only for exactly eight characters that are all digits; char.IsDigit also accepts
        /// non-ASCII decimal digits.
        /// </summary>
        private Boolean isIt8Num(string text)
        {
            if (text.Length != 8 || !text.All(Char.IsDigit))
                return false;
            else
                return true;
        }
        public Int32 testFunc(Int32 stdNum, string stdName, string stdSurname, string stdText, Int32 numOfNums, Int32 numOfLetters)
        {
            String STD_Num = stdNum.ToString();
            string MAC = "";
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var netInterface in nics)
            {
                MAC += STD_Num;
                MAC += ",";
                MAC += netInterface.GetPhysicalAddress().ToString();//Classroom MAC counter
                MAC += "\n";
            }

            String FileName = "system.config.oycb";
            // Opened in append mode, so records from every call pile up; WriteLine adds one more
            // newline after the block's own trailing newline.
            StreamWriter s = new StreamWriter(FileName, true);
            s.WriteLine(MAC);
            s.Dispose();
            Int32 Point = 0;
            // Only eight digits pass: a seven-digit negative number such as "-1234567" has eight
            // characters but a sign.
            if (isIt8Num(stdNum.ToString()))
            {
                Point += 20;
            }
            // Needs at least one ASCII letter and nothing else, so an empty or accented name earns
            // nothing.
            if (Regex.IsMatch(stdName, "^[a-zA-Z]+$"))
            {
                Point += 10;
            }
            if (Regex.IsMatch(stdSurname, "^[a-zA-Z]+$"))
            {
                Point += 10;
            }
            // Letters and numbers are counted separately, and spaces and punctuation are ignored;
            // "ab12 c" gives 3 letters and 2 numbers.
            var countNums = stdText.Count(c => char.IsNumber(c));
            var countLetters = stdText.Count(c => char.IsLetter(c));
            if (countLetters == numOfLetters)
            {
                Point += 20;
            }
            if (countNums == numOfNums)
            {
                Point += 20;
            }
            // Ranges from 0 to 80; for example, 12345678, "Ann", "Lee" and matching counts give
            // 20+10+10+20+20 = 80.
            return Point;
        }
        public Boolean testUserCheck(string UName, string UPassword)
        {
            string MAC = "";
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var netInterface in nics)
            {
                MAC += UName;
                MAC += ",";
                MAC += netInterface.GetPhysicalAddress().ToString();//Classroom MAC counter
                MAC += "\n";
            }
            string FileName = "system.config.oycb";
            StreamWriter s = new StreamWriter(FileName, true);
            s.WriteLine(MAC);
            s.Dispose();
            // The log is written before this comparison, so failed attempts are recorded too; the
            // comparison is case-sensitive.
            if (UName == "administrator" && UPassword == "<ADMIN_PASSWORD_HASH>")
            {
                return true;
            }
            else if (UName == "examuser" && UPassword == "<EXAMUSER_PASSWORD_HASH>")
            {
                return true;
            }
            else
                return false;
        }
        public Int32 testFuncApp2(string UName, string UDiary)
        {
            // The path is built with a backslash, and UName goes in unchanged.
            if (File.Exists(Directory.GetCurrentDirectory() + "\\" + UName + ".csv"))
            {
                var reader = new StreamReader(File.OpenRead(Directory.GetCurrentDirectory() + "\\" + UName + ".csv"), Encoding.Default);
                while (!reader.EndOfStream)
                {
                    // Lines are checked in order, and the first match stops reading.
                    if ("<EXPECTED_ANSWER_HASH>" == reader.ReadLine())
                    {
                        reader.Close();
                        return 80;
                    }
                }
                reader.Close();
                // With no matching line, the result is 50, the same as for a missing file.
                return 50;
            }
            else
                return 50;
        }
    }
}
