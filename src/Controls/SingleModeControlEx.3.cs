/*
 * Fills the product and label template lists of a packing control when a product type is chosen,
 * and lets buttons step through types and templates. Products are the project's Products rows with
 * the chosen type id, sorted by name, with the first one selected. Templates are project Template
 * objects whose names appear in that type's template table rows. If template data is missing, a
 * warning is shown and the template list stays empty.
 */
using Common;
using Common.Label;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SimplePackingDesktop.Controls
{
	public partial class SingleModeControlEx : DevExpress.XtraEditors.XtraUserControl, HonestSign.Controls.IBaseControl
	{
		private void cbProductType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbProductType.SelectedItem == null) return;

			int productTypeId = ((CommonItemComboBoxItem) cbProductType.SelectedItem).Id;

			// Cleared first so the previous type's products do not remain in the list.
			cbProducts.Properties.Items.Clear();

			// заполняем список номенклатуры
			m_products = m_project.DataSet.Tables["Products"].Rows
				.OfType<DataRow>()
				.Where(x => (int) x["IdProductType"] == productTypeId)
				.Select(x => new CommonItemComboBoxItem
				{
					Id = (int) x["Id"],
					Name = (string) x["Name"],
					DataRow = x,
				})
				.OrderBy(x => x.Name)
				.ToArray();
			cbProducts.Properties.Items.AddRange(m_products);

			// Expects the type to have at least one product, because First throws on an empty
			// array.
			cbProducts.SelectedItem = m_products.First();

			// Cleared before the checks below, so an early return still leaves no templates from
			// the previous type.
			cbTemplates.Properties.Items.Clear();

			if (!m_project.DataSet.Tables.Contains(Project.TemplatesTableName))
			{
				XtraMessageBox.Show("У выбранного типа номенклатуры нет привязанных шаблонов этикетки",
					"Маркировка",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// заполняем список шаблонов
			List<DataRow> rows = m_project.DataSet.Tables[Project.TemplatesTableName].Rows
				.OfType<DataRow>()
				.Where(x => (int)x[Project.TemplatesTable_IdProductTypeFieldName] == productTypeId)
				.ToList();
			if (rows.Count == 0)
			{
				XtraMessageBox.Show("У типа номенклатуры нет привязанных шаблонов этикетки",
					"Маркировка",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			rows.ForEach(x =>
			{
				// Rows are matched to templates by name. A row with no matching Template is
				// skipped, so the list can stay empty even when rows exist.
				Template template =
					m_project.Templates.FirstOrDefault(y => y.Name == (string)x["Name"]);
				if (template != null)
				{
					cbTemplates.Properties.Items.Add(template);
				}
			});
			if (this.cbTemplates.Properties.Items.Count != 0)
			{
				this.cbTemplates.SelectedIndex = 0;
			}
		}

		private void simpleButton1_Click(object sender, EventArgs e)
		{
			int selectIndex = cbProductType.SelectedIndex;
			// With no selection the index is -1, so this gives -2 and nothing changes.
			selectIndex--;
			if (selectIndex >= 0)
			{
				cbProductType.SelectedIndex = selectIndex;
			}
		}

		private void simpleButton2_Click(object sender, EventArgs e)
		{
			int selectIndex = cbProductType.SelectedIndex;
			selectIndex++;
			// With three types and index 2, the step gives 3, which fails this check, so the last
			// item stays selected.
			if (selectIndex <= (cbProductType.Properties.Items.Count - 1))
			{
				cbProductType.SelectedIndex = selectIndex;
			}
		}

		private void simpleButton5_Click(object sender, EventArgs e)
		{
			int selectIndex = cbTemplates.SelectedIndex;
			selectIndex--;
			if (selectIndex >= 0)
			{
				cbTemplates.SelectedIndex = selectIndex;
			}
		}

		private void simpleButton6_Click(object sender, EventArgs e)
		{
			int selectIndex = cbTemplates.SelectedIndex;
			selectIndex++;
			if (selectIndex <= (cbTemplates.Properties.Items.Count - 1))
			{
				cbTemplates.SelectedIndex = selectIndex;
			}
		}

		private void cbTemplates_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
