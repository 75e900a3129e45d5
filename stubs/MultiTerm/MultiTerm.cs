// A stand-in for MultiTerm's COM automation server, for running the program here (part 2 of 2).
// It implements the program's own MultiTermIX interfaces on files: the local repository is the
// current folder, and each *.sdltb file there is a termbase that holds its definition's text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace MultiTermStandIn
{
    [ComVisible(true)]
    public class Application : MultiTermIX.Application
    {
        private readonly TermbaseRepository localRepository = new TermbaseRepository();

        /// <summary>
        /// Called by libole32.so's CoCreateInstance: a new Application as a COM object.
        /// </summary>
        public static IntPtr Create()
        {
            return Marshal.GetIUnknownForObject(new Application());
        }

        public MultiTermIX.TermbaseRepository LocalRepository
        {
            get { return localRepository; }
        }
    }

    [ComVisible(true)]
    public class TermbaseRepository : MultiTermIX.TermbaseRepository
    {
        private Termbases termbases;

        public void Connect(string userName, string password)
        {
            termbases = new Termbases();
            string[] files = Directory.GetFiles(".", "*.sdltb");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
                termbases.Add(file, "", "");
        }

        public bool IsConnected
        {
            get { return termbases != null; }
        }

        public MultiTermIX.Termbases Termbases
        {
            get { return termbases; }
        }
    }

    [ComVisible(true)]
    public class Termbases : MultiTermIX.Termbases
    {
        private readonly List<Termbase> termbases = new List<Termbase>();

        public MultiTermIX.Termbase this[object index]
        {
            get
            {
                if (index is int)
                    return (int)index >= 0 && (int)index < termbases.Count ? termbases[(int)index] : null;
                string path = Path.GetFullPath((string)index);
                return termbases.Find(t => t.Name == (string)index || t.Path == path);
            }
        }

        public int Count
        {
            get { return termbases.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return termbases.GetEnumerator();
        }

        public MultiTermIX.Termbase New(string termbaseName, string description, string termbaseDefinitionFile, string termbaseDestinationFilePath)
        {
            if (!File.Exists(termbaseDefinitionFile))
                throw new COMException("Termbase definition file not found: " + termbaseDefinitionFile, unchecked((int)0x80070002));
            if (this[termbaseName] != null)
                throw new COMException("A termbase named " + termbaseName + " exists already", unchecked((int)0x800700B7));
            string file = Path.Combine(termbaseDestinationFilePath, termbaseName + ".sdltb");
            File.Copy(termbaseDefinitionFile, file);
            Add(file, termbaseName, description);
            return this[termbaseName];
        }

        public void Add(string path, string name, string description)
        {
            if (!File.Exists(path))
                throw new COMException("Termbase file not found: " + path, unchecked((int)0x80070002));
            termbases.Add(new Termbase(Path.GetFullPath(path), name == "" ? Path.GetFileNameWithoutExtension(path) : name));
        }
    }

    [ComVisible(true)]
    public class Termbase : MultiTermIX.Termbase
    {
        public readonly string Path;
        private readonly string name;

        public Termbase(string path, string name)
        {
            Path = path;
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        public string Definition
        {
            get { return File.ReadAllText(Path); }
        }
    }
}
