using Common.Formula;
using MarkingCodes;
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Common
{
    /// <summary>Resolves the formula functions against a project and its selected product.</summary>
    public class Resolver : IFieldResolver, IVariableResolver, IWeightResolver, ICRPTResolver
    {
        private readonly Project m_project;

        public Resolver(Project project)
        {
            m_project = project;
        }

        public string GetField(string name)
        {
            if (m_project.SelectedProduct == null || !m_project.SelectedProduct.Table.Columns.Contains(name))
            {
                throw new ArgumentException("Нет поля номенклатуры " + name);
            }
            return Convert.ToString(m_project.SelectedProduct[name], CultureInfo.InvariantCulture);
        }

        /// <summary>A project variable, else a counter of the selected product.</summary>
        public string GetVariable(string name)
        {
            var variable = m_project.PortionVariables.FirstOrDefault(x => x.Name == name);
            if (variable != null)
            {
                return Convert.ToString(variable.Value, CultureInfo.InvariantCulture);
            }
            var counter = m_project.SelectedProductCounters.FirstOrDefault(x => x.Name == name)
                ?? throw new ArgumentException("Нет переменной " + name);
            return counter.Value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The net weight of the last registered portion.</summary>
        public decimal GetWeight() => m_project.GetDecimalVariable("ВесНетто");

        /// <summary>The marking code for the product's GTIN at the position of its counter СчетчикЧЗ.</summary>
        public string GetCode()
        {
            var counter = m_project.SelectedProductCounters.FirstOrDefault(x => x.Name == "СчетчикЧЗ")
                ?? throw new ArgumentException("У номенклатуры нет счетчика СчетчикЧЗ");
            return new MarkingCodeServer(Path.GetDirectoryName(Path.GetFullPath(m_project.FileName))).GetCode(GetField("GTIN"), counter.Value);
        }
    }
}
