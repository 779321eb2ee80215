/*
 * Builds a project from a DataSet and holds the runtime state derived from it. The constructor
 * checks that the nine required tables exist, then reads the settings row, the variables, one
 * counter list per product and the label templates. Afterwards callers set the current selections,
 * Registrator moves PortionCount and BoxCount, and variables are read and written through
 * GetDecimalVariable and SetVariable. SelectedProductChanged lets others, such as StateSaver,
 * react to each product assignment.
 */
using Common.Label;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace Common
{
    /// <summary>
    /// A loaded project file: its tables, settings, variables, per-product counters and label
    /// templates, the operator's current choices, and the registrator's counts.
    /// </summary>
    public class Project
    {
        public const string TemplatesTableName = "Templates";
        public const string TemplatesTable_IdProductTypeFieldName = "IdProductType";

        private DataRow m_selectedProduct;

        public Project(string fileName, DataSet dataSet)
        {
            FileName = fileName;
            DataSet = dataSet;
            // A missing table fails here with InvalidDataException, before any row is read.
            foreach (var name in new[] { "Project", "ProductTypes", "Products", "Operators", "Containers", "Variables", "Counters", "Layouts", "LayoutItems" })
            {
                if (!dataSet.Tables.Contains(name))
                {
                    throw new InvalidDataException("В файле проекта " + fileName + " нет таблицы " + name);
                }
            }
            // Only the first row of the Project table is used.
            var project = dataSet.Tables["Project"].Rows[0];
            Name = (string)project["Name"];
            ProjectSettings = new ProjectSettings
            {
                BoxEnabled = (bool)project["BoxEnabled"],
                ContainerEnabled = (bool)project["ContainerEnabled"],
                OperatorEnabled = (bool)project["OperatorEnabled"],
                PortionRepeats = (int)project["PortionRepeats"],
                BoxRepeats = (int)project["BoxRepeats"],
                ContainerRepeats = (int)project["ContainerRepeats"],
            };
            // Every file variable becomes a NumericVariable. Scope must be the exact name of a
            // VariableScope member, or Enum.Parse throws.
            PortionVariables = dataSet.Tables["Variables"].AsEnumerable().Select(x => (Variable)new NumericVariable
            {
                Name = (string)x["Name"],
                Scope = (VariableScope)Enum.Parse(typeof(VariableScope), (string)x["Scope"]),
                Value = (decimal)x["Value"],
                MinValue = (decimal)x["MinValue"],
                MaxValue = (decimal)x["MaxValue"],
                DecimalPlaces = (int)x["DecimalPlaces"],
            }).ToList();
            // Each product Id gets its own new Counter objects copied from the Counters table, so
            // products count independently. A duplicate product Id makes ToDictionary throw.
            RuntimeProductCounters = dataSet.Tables["Products"].AsEnumerable().ToDictionary(x => (int)x["Id"],
                x => dataSet.Tables["Counters"].AsEnumerable().Select(y => new Counter { Name = (string)y["Name"], Value = (int)y["Value"] }).ToList());
            var items = dataSet.Tables["LayoutItems"].AsEnumerable().ToList();
            // Layouts are grouped by their Template column. Each layout takes the LayoutItems rows
            // whose Template and Layout values both match, in table order.
            Templates = dataSet.Tables["Layouts"].AsEnumerable().GroupBy(x => (string)x["Template"]).Select(x => new Template
            {
                Name = x.Key,
                LabelTemplate2024s = x.Select(y => new LabelTemplate2024
                {
                    Name = (string)y["Name"],
                    Width = (int)y["Width"],
                    Height = (int)y["Height"],
                    Items = items.Where(z => (string)z["Template"] == x.Key && (string)z["Layout"] == (string)y["Name"]).Select(LabelItem.FromRow).ToList(),
                }).ToList(),
            }).ToList();
        }

        public string FileName { get; }
        public string Name { get; }
        public DataSet DataSet { get; }
        public ProjectSettings ProjectSettings { get; }
        public List<Template> Templates { get; }

        /// <summary>All variables: those of the file and the runtime values that labels read.</summary>
        public List<Variable> PortionVariables { get; }

        /// <summary>The counters of each product, by product Id.</summary>
        public Dictionary<int, List<Counter>> RuntimeProductCounters { get; }

        /// <summary>Portions in the open box, kept for the registrator.</summary>
        public int PortionCount { get; set; }

        /// <summary>Closed boxes on the open pallet, kept for the registrator.</summary>
        public int BoxCount { get; set; }

        public event EventHandler SelectedProductChanged;

        /// <summary>
        /// The setter raises SelectedProductChanged on every assignment, even of the same row.
        /// </summary>
        public DataRow SelectedProduct
        {
            get => m_selectedProduct;
            set
            {
                m_selectedProduct = value;
                SelectedProductChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public DataRow SelectedTara { get; set; }
        public DataRow SelectedPortionTara { get; set; }
        public DataRow SelectedBoxTara { get; set; }
        public DataRow SelectedContainerTara { get; set; }
        public DataRow SelectedOperator { get; set; }

        /// <summary>The counters of the selected product, or none.</summary>
        public List<Counter> SelectedProductCounters => ProductCounters(SelectedProduct);

        /// <summary>The counters of a product, or none.</summary>
        public List<Counter> ProductCounters(DataRow product) =>
            product != null && RuntimeProductCounters.TryGetValue((int)product["Id"], out var counters) ? counters : new List<Counter>();

        /// <summary>The container with the given Id, or none.</summary>
        public DataRow GetContainer(int? id) =>
            id == null ? null : DataSet.Tables["Containers"].AsEnumerable().FirstOrDefault(x => (int)x["Id"] == id);

        /// <summary>A variable's value as a number, 0 while it is not set.</summary>
        public decimal GetDecimalVariable(string name)
        {
            var variable = PortionVariables.FirstOrDefault(x => x.Name == name);
            // Convert.ToDecimal turns a null Value into 0 and parses a string value with the
            // current culture.
            return variable == null ? 0m : Convert.ToDecimal(variable.Value);
        }

        /// <summary>Sets a runtime variable, adding it on first use.</summary>
        public void SetVariable(string name, object value, VariableScope scope)
        {
            // Variables are matched by name only. An existing one keeps its scope and type, and a
            // new one is a plain Variable, not a NumericVariable.
            var variable = PortionVariables.FirstOrDefault(x => x.Name == name);
            if (variable == null)
            {
                PortionVariables.Add(variable = new Variable { Name = name, Scope = scope });
            }
            variable.Value = value;
        }
    }

    /// <summary>
    /// Filled from the single Project row by the Project constructor.
    /// </summary>
    public class ProjectSettings
    {
        public bool BoxEnabled { get; set; }
        public bool ContainerEnabled { get; set; }
        public bool OperatorEnabled { get; set; }
        public int PortionRepeats { get; set; }
        public int BoxRepeats { get; set; }
        public int ContainerRepeats { get; set; }
    }

    /// <summary>
    /// A named per-product count: Registrator adds to Value, and StateSaver stores it.
    /// </summary>
    public class Counter
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }

    /// <summary>
    /// StateSaver writes only variables with the Nomenclature scope to its file.
    /// </summary>
    public enum VariableScope { Nomenclature, Portion, Box, Container, Operator }

    public class Variable
    {
        public string Name { get; set; }
        /// <summary>
        /// Typed as object: file variables start as decimals, but SetVariable may store any value.
        /// </summary>
        public object Value { get; set; }
        public VariableScope Scope { get; set; }
    }

    public class NumericVariable : Variable
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public int DecimalPlaces { get; set; }
    }
}
