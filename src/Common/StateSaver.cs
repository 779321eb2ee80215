/*
 * Persists a project's runtime state to one XML file shared by all projects and tagged with the
 * project name. SaveState rewrites the whole file from the current counts, tares, per-product
 * counters and nomenclature variables. LoadState reads the file back only when the name matches.
 * In OnProductChanged mode, a save runs on every assignment of SelectedProduct.
 */
using SimplePackingDesktop;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Common
{
    public enum StateSaverMode { Manual, OnProductChanged }

    /// <summary>
    /// Keeps the counters, the registrator's counts, the box and pallet tares chosen and the
    /// nomenclature variables' values of a project in state.xml in SPDDir. In OnProductChanged
    /// mode it also saves whenever the selected product changes. A state saved for another project is not loaded.
    /// </summary>
    public class StateSaver
    {
        private readonly Project m_project;

        public StateSaver(Project project, StateSaverMode mode)
        {
            m_project = project;
            if (mode == StateSaverMode.OnProductChanged)
            {
                m_project.SelectedProductChanged += (s, e) => SaveState();
            }
        }

        private static string FileName => Path.Combine(Utils.SPDDir, "state.xml");

        public void SaveState()
        {
            // XElement leaves out null tare attributes. Counters are written for every product,
            // not only the selected one, and variable values use the invariant culture so that
            // LoadState can parse them.
            new XElement("State",
                new XAttribute("Project", m_project.Name),
                new XAttribute("PortionCount", m_project.PortionCount),
                new XAttribute("BoxCount", m_project.BoxCount),
                m_project.SelectedBoxTara == null ? null : new XAttribute("BoxTara", m_project.SelectedBoxTara["Id"]),
                m_project.SelectedContainerTara == null ? null : new XAttribute("ContainerTara", m_project.SelectedContainerTara["Id"]),
                m_project.RuntimeProductCounters.SelectMany(x => x.Value.Select(y =>
                    new XElement("Counter", new XAttribute("Product", x.Key), new XAttribute("Name", y.Name), new XAttribute("Value", y.Value)))),
                m_project.PortionVariables.Where(x => x.Scope == VariableScope.Nomenclature).Select(x =>
                    new XElement("Variable", new XAttribute("Name", x.Name), new XAttribute("Value", Convert.ToString(x.Value, CultureInfo.InvariantCulture)))))
                .Save(FileName);
        }

        public void LoadState()
        {
            if (!File.Exists(FileName))
            {
                return;
            }
            var state = XElement.Load(FileName);
            // A missing file, or one saved for another project, leaves the project untouched.
            if ((string)state.Attribute("Project") != m_project.Name)
            {
                return;
            }
            // SaveState always writes these two attributes, and a file without them makes the int
            // conversion throw.
            m_project.PortionCount = (int)state.Attribute("PortionCount");
            m_project.BoxCount = (int)state.Attribute("BoxCount");
            // A missing attribute converts to null, and GetContainer gives null for it or for an
            // Id no longer present, which clears the tare.
            m_project.SelectedBoxTara = m_project.GetContainer((int?)state.Attribute("BoxTara"));
            m_project.SelectedContainerTara = m_project.GetContainer((int?)state.Attribute("ContainerTara"));
            foreach (var element in state.Elements("Counter"))
            {
                // Entries for products or counter names that the project lacks are skipped, and
                // the project's own values stay.
                if (m_project.RuntimeProductCounters.TryGetValue((int)element.Attribute("Product"), out var counters))
                {
                    var counter = counters.FirstOrDefault(x => x.Name == (string)element.Attribute("Name"));
                    if (counter != null)
                    {
                        counter.Value = (int)element.Attribute("Value");
                    }
                }
            }
            foreach (var element in state.Elements("Variable"))
            {
                var variable = m_project.PortionVariables.FirstOrDefault(x => x.Scope == VariableScope.Nomenclature && x.Name == (string)element.Attribute("Name"));
                if (variable != null)
                {
                    // A value that is not an invariant-culture number throws FormatException;
                    // otherwise the stored value becomes a decimal.
                    variable.Value = decimal.Parse((string)element.Attribute("Value"), CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
