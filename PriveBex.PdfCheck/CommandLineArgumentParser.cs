/*
 * Wraps each raw argument in a CommandLineArgument that receives the shared list and its own
 * index, and finds arguments by comparing them with a name string.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace PriveBex.PdfCheck
{
    public class CommandLineArgumentParser
    {
        public static CommandLineArgumentParser Parse(string[] args)
        {
            return new CommandLineArgumentParser(args);
        }

        private List<CommandLineArgument> _arguments;

        public CommandLineArgumentParser(string[] args)
        {
            _arguments = new List<CommandLineArgument>();
            for (int i = 0; i < args.Length; i++)
            {
                _arguments.Add(new CommandLineArgument(_arguments, i, args[i]));
            }
        }

        public CommandLineArgument Get(string argumentName)
        {
            // Get returns the first match, or null when none matches, while Has reports whether
            // any match exists.
            return _arguments.FirstOrDefault(p => p == argumentName);
        }
        public bool Has(string argumentName)
        {
            return _arguments.Count(p => p == argumentName) > 0;
        }
    }
}
