/*
 * Holds the host's loaded modules as a collection and builds them from the XtFramework
 * configuration section. Initialize replaces the list with what LoadModules returns. For each
 * configured entry, LoadModules resolves the type, tries three constructor shapes in turn, wraps
 * any IXtModule it gets in a TALTANORModule with its button image, and re-sorts by configured
 * index. Add and Remove raise ModuleAdded and ModuleRemoved with empty event arguments, so
 * handlers learn only that the collection changed. Modules loaded by Initialize raise neither
 * event.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DortaTro.XtFramework;

namespace TALTANOR.Host
{
    class ModuleManager : ICollection<TALTANORModule>
    {
        #region Constructor

        internal ModuleManager()
        {
            // Starts empty so the collection can be used before Initialize runs.
            m_modules = new List<TALTANORModule>();
        }

        #endregion

        #region Fields/Properties

        private List<TALTANORModule> m_modules;
        #endregion

        #region Events

        internal event EventHandler ModuleAdded;

        internal event EventHandler ModuleRemoved;
        #endregion

        #region Methods

        /// <summary>
        /// Drops any modules already held without raising ModuleRemoved, and the newly loaded
        /// modules raise no ModuleAdded.
        /// </summary>
        internal void Initialize(IXtServiceBroker broker)
        {
            m_modules = LoadModules(broker);
        }

        #endregion

        #region ICollection<TALTANORModule> Members

        public void Add(TALTANORModule item)
        {
            m_modules.Add(item);

            if (ModuleAdded != null)
            {
                ModuleAdded(this, EventArgs.Empty);
            }
        }

        public void Clear()
        {
            // Iterates over a copy because Remove changes m_modules; each removal raises its own
            // ModuleRemoved.
            foreach (TALTANORModule module in m_modules.ToArray())
            {
                Remove(module);
            }
        }

        /// <summary>
        /// Matches on the wrapped module rather than on the wrapper, so a caller holding only an
        /// IXtModule instance can still find its TALTANORModule.
        /// </summary>
        public bool Contains(IXtModule item)
        {
            XtModuleSearcher searcher = new XtModuleSearcher(item);

            if (m_modules.Find(searcher.FindByXtModule) != null)
            {
                return true;
            }
            return false;
        }

        public bool Contains(TALTANORModule item)
        {
            return m_modules.Contains(item);
        }

        public void CopyTo(TALTANORModule[] array, int arrayIndex)
        {
            m_modules.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_modules.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(TALTANORModule item)
        {
            // The event fires only when the item was actually present, so removing a missing
            // module is silent and returns false.
            if (m_modules.Remove(item))
            {
                if (ModuleRemoved != null)
                {
                    ModuleRemoved(this, EventArgs.Empty);
                }
                return true;
            }
            return false;
        }

        #endregion

        #region IEnumerable<TALTANORModule> Members

        public IEnumerator<TALTANORModule> GetEnumerator()
        {
            return m_modules.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_modules.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// After Initialize, positions follow ascending Index, and items added later are appended
        /// at the end. An index outside 0 to Count-1 throws from List.
        /// </summary>
        internal TALTANORModule this[int index]
        {
            get { return m_modules[index]; }
        }

        private static List<TALTANORModule> LoadModules(IXtServiceBroker broker)
        {
            // Load and instantiate the IXtModule entries from the XtFramework section.
            List<TALTANORModule> loadedModules = new List<TALTANORModule>();

            foreach (TALTANOR.Host.Configuration.XtModuleElement element in ((TALTANOR.Host.Configuration.XtFrameworkSection)ConfigurationManager.GetSection("XtFramework")).XtModules)
            {
                // Each entry is handled on its own, so one bad entry does not stop the rest. Only
                // the five exception types below are caught here.
                try
                {
                    // Passing true makes a bad type name throw into the catches below instead of
                    // returning null.
                    Type xtModuleType = Type.GetType(element.Type, true);

                    object xtModuleObj = null;
                    try
                    {
                        // The first shape tried is a constructor taking the broker plus a second
                        // argument passed as null. Any failure, including a missing constructor,
                        // falls through to the next shape.
                        xtModuleObj = Activator.CreateInstance(xtModuleType, new object[] { broker, null });
                    }
                    catch
                    {
                        xtModuleObj = null;
                    }

                    if (xtModuleObj == null)
                    {
                        try
                        {
                            // The second shape uses the name and title from the configuration
                            // entry.
                            xtModuleObj = Activator.CreateInstance(xtModuleType, new object[] { element.Name, element.Title });
                        }
                        catch
                        {
                            xtModuleObj = null;
                        }
                    }

                    if (xtModuleObj == null)
                    {
                        try
                        {
                            // The last shape is parameterless. If it fails too, the entry is
                            // skipped with no trace output.
                            xtModuleObj = Activator.CreateInstance(xtModuleType);
                        }
                        catch
                        {
                            if (xtModuleObj == null)
                            {
                                continue;
                            }
                        }
                    }

                    // An instance that does not implement IXtModule is dropped without any
                    // message.
                    IXtModule xtModule = xtModuleObj as IXtModule;

                    if (xtModule != null)
                    {
                        Image buttonImage = GetModuleButtonImage(xtModuleType.Assembly, element.ButtonImage);
                        TALTANORModule taltanorModule = new TALTANORModule(
                                  element.Name,
                                  element.Title,
                                  xtModule,
                                  element.Index,
                                  buttonImage
                            );


                        loadedModules.Add(taltanorModule);
                    }

                    // Sorting uses TALTANORModule.CompareTo, so configured indexes 3, 1, 2 end up
                    // in the order 1, 2, 3.
                    loadedModules.Sort();
                }
                catch (FileNotFoundException e)
                {
                    Trace.WriteLine(
                        "Unable to find assembly file - " + element.Name +
                        Environment.NewLine +
                        "Exception Type: FileNotFoundException;" +
                        Environment.NewLine +
                        e.Message);
                }
                catch (TypeLoadException e)
                {
                    // Mono reports a missing module assembly this way.
                    Trace.WriteLine(
                        "Unable to load module type - " + element.Type +
                        Environment.NewLine +
                        "Exception Type: TypeLoadException;" +
                        Environment.NewLine +
                        e.Message);
                }
                catch (FileLoadException e)
                {
                    Trace.WriteLine(
                        "Unable to load assembly - " + element.Name +
                        Environment.NewLine +
                        "Exception Type: FileLoadException;" +
                        Environment.NewLine +
                        e.Message);
                }
                catch (NotSupportedException e)
                {
                    Trace.WriteLine(
                        "Unable to create a module instance - " + element.Type +
                        Environment.NewLine +
                        "Exception Type: NotSupportedException;" +
                        Environment.NewLine +
                        e.Message);
                }
                catch (System.InvalidCastException e)
                {
                    Trace.WriteLine(
                        "Unable to create a module instance - " + element.Type +
                        Environment.NewLine +
                        "Exception Type: InvalidCastException;" +
                        Environment.NewLine +
                        e.Message);
                }
            }

            return loadedModules;
        }

        private static Image GetModuleButtonImage(Assembly moduleAssembly, string path)
        {
            // A relative path is resolved next to the module's assembly file; Path.Combine keeps
            // an absolute path as it is.
            string filePath = Path.Combine(Path.GetDirectoryName(moduleAssembly.Location), path);

            if (File.Exists(filePath))
            {
                return Image.FromFile(filePath);
            }

            // With a null image, TALTANORModule creates a text-only button.
            return null;
        }

        /// <summary>
        /// Captures the IXtModule to look for and supplies a method that List.Find can use as its
        /// predicate.
        /// </summary>
        public class XtModuleSearcher
        {
            private IXtModule m_xtModule;

            internal XtModuleSearcher(IXtModule xtModule)
            {
                m_xtModule = xtModule;
            }

            internal bool FindByXtModule(TALTANORModule module)
            {
                // Compares references, because == on interface operands uses object identity.
                return module.InnerModule == m_xtModule;
            }
        }
    }
}
