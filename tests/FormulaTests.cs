/*
 * Checks the label formula evaluator in Functions against the sample project. The constructor
 * resets shared state, loads the sample, registers one Resolver for fields, variables, weight and
 * CRPT codes, and selects the third product, so every test evaluates formulas for that product.
 * Tests set variables or counters and then compare the evaluated text or the exception type
 * thrown.
 */
using Common;
using Common.Formula;
using SimplePackingDesktop;
using System;
using System.Linq;
using Xunit;

public class FormulaTests
{
    private readonly Project m_project;

    public FormulaTests()
    {
        TestKit.Reset();
        m_project = Utils.LoadProject(TestKit.Sample);
        var resolver = new Resolver(m_project);
        Functions.SetFieldResolver(resolver);
        Functions.SetVariableResolver(resolver);
        Functions.SetWeightResolver(resolver);
        Functions.SetCRPTResolver(resolver);
        m_project.SelectedProduct = m_project.DataSet.Tables["Products"].Rows[2];
    }

    [Fact]
    public void PartsAreJoinedAndEachFunctionResolves()
    {
        m_project.SetVariable("ВесНетто", 0.48m, VariableScope.Portion);
        m_project.SelectedProductCounters.First(x => x.Name == "Счетчик").Value = 7;
        Assert.Equal("Лосось|0.48|7|0.480|\u001D", Functions.Evaluate("FIELD(\"Name\") + \"|\" + VAR(\"ВесНетто\")+\"|\"+VAR( \"Счетчик\" ) + \"|\" + WEIGHT() + \"|\\u001D\""));
    }

    [Fact]
    public void CrptGetGivesTheCodeAtTheCounterAndFailsWhenNoneIsLeft()
    {
        var counter = m_project.SelectedProductCounters.First(x => x.Name == "СчетчикЧЗ");
        counter.Value = 2;
        Assert.Equal("0104600000000017215Ab1CdE2fGh4\u001D93EfGh", Functions.Evaluate("CRPTGET()"));
        // At counter value 2 a code is returned; at 6 none is left and evaluation throws.
        counter.Value = 6;
        Assert.Contains("закончились", Assert.Throws<InvalidOperationException>(() => Functions.Evaluate("CRPTGET()")).Message);
    }

    [Fact]
    public void UnknownFunctionsVariablesAndBrokenFormulasAreErrors()
    {
        Assert.Throws<FormatException>(() => Functions.Evaluate("NOW()"));
        Assert.Throws<FormatException>(() => Functions.Evaluate("WEIGHT(\"x\")"));
        Assert.Throws<FormatException>(() => Functions.Evaluate("\"a\" \"b\""));
        Assert.Throws<FormatException>(() => Functions.Evaluate("\"open"));
        Assert.Throws<ArgumentException>(() => Functions.Evaluate("VAR(\"Нет такой\")"));
        Assert.Throws<ArgumentException>(() => Functions.Evaluate("FIELD(\"Нет такого\")"));
    }
}
