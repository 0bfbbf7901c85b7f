using System.Collections.Generic;

namespace PriveBex.PdfCheck
{
    /// <summary>
    /// One token of the command line. It keeps the parser's shared list and its own index, so Next
    /// reads the token that follows it.
    /// </summary>
    public class CommandLineArgument
    {
        private List<CommandLineArgument> _arguments;
        private int _index;
        private string _argumentText;

        public CommandLineArgument(List<CommandLineArgument> arguments, int index, string argumentText)
        {
            _arguments = arguments;
            _index = index;
            _argumentText = argumentText;
        }

        /// <summary>
        /// The token at index + 1; the list throws when there is none.
        /// </summary>
        public CommandLineArgument Next
        {
            get { return _arguments[_index + 1]; }
        }

        public static bool operator ==(CommandLineArgument argument, string text)
        {
            return (object)argument != null && argument._argumentText == text;
        }

        public static bool operator !=(CommandLineArgument argument, string text)
        {
            return !(argument == text);
        }

        public static explicit operator string(CommandLineArgument argument)
        {
            return argument._argumentText;
        }
    }
}
