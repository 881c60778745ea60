using System;

namespace testScript
{
    // Does the exam program's part: calls one job of testClass and prints what it returns.
    public class program
    {
        public static void Main(String[] args)
        {
            testClass test = new testClass();
            if (args[0] == "score")
                Console.WriteLine(test.testFunc(Int32.Parse(args[1]), args[2], args[3], args[4], Int32.Parse(args[5]), Int32.Parse(args[6])));
            else if (args[0] == "login")
                Console.WriteLine(test.testUserCheck(args[1], args[2]));
            else if (args[0] == "app2")
                Console.WriteLine(test.testFuncApp2(args[1], args[2]));
        }
    }
}
