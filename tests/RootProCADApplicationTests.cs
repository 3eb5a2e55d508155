using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using RCAddInSelectShapeCS;
using RootPro.RootProCAD;
using RootPro.RootProCAD.Command;
using Xunit;

// The host has one list of macro commands, so every test stays in this one class.
public class RootProCADApplicationTests
{
    private class DerivedLine : LineShapeClass { }

    /// <summary>
    /// xUnit builds a new instance per test, so each test starts with an empty drawing and
    /// selection.
    /// </summary>
    private readonly Document doc = new Document { CurrentDrawing = new Drawing { Name = "部分図1" } };

    private Shape Add(Shape shape, bool selected = false)
    {
        shape.Layer = new Layer { Name = "外形線" };
        doc.CurrentDrawing.Shapes.Add(shape);
        // Shapes are numbered from 1 in the order added, which the expected "図形No" texts rely on.
        if (selected) doc.SelectionManager.SelectShape(shape, SelectionCombineMode.sAdd);
        return shape;
    }

    private IEntryPoint Load()
    {
        IEntryPoint app = new RootProCADApplication { ActiveDocument = doc };
        app.FinishInitialization();
        return app;
    }

    // Runs the macro as a pick from the host's menu, and returns the text of the message box it shows.
    private string Run(string name)
    {
        IEntryPoint app = Load();
        string text = null;
        // The message box blocks RunMacroCommand, so this timer ticks inside the box's message
        // loop. It reads the first open form's non-public msgbox_text field and closes the form.
        // If no form opens, text stays null.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            if (Application.OpenForms.Count == 0) return;
            Form box = Application.OpenForms[0];
            text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            timer.Stop();
            box.Close();
        };
        timer.Start();
        // The finally block removes the commands even when the macro throws.
        try { CommandManager.RunMacroCommand(name); }
        finally { timer.Dispose(); app.OnShutdown(); }
        return text;
    }

    [Fact]
    public void LoadRegistersTheCommandsAndShutdownRemovesThem()
    {
        IEntryPoint app = Load();
        Assert.Equal(new[] { "図形の選択数", "選択図形の情報", "線図形の選択" }, CommandManager.MacroCommandNames);
        app.OnShutdown();
        Assert.Empty(CommandManager.MacroCommandNames);
    }

    [Fact]
    public void SelectCountShowsHowManyShapesAreSelected()
    {
        Add(new Shape(), true);
        Add(new LineShapeClass());
        Add(new LineShapeClass(), true);
        Assert.Equal("2 個の図形が選択されています", Run("図形の選択数"));
    }

    [Fact]
    public void SelectedInfoShowsTheFirstSelectedShapeOrThatNoneIs()
    {
        Assert.Equal("選択されている図形はありません", Run("選択図形の情報"));
        Add(new Shape());
        Add(new LineShapeClass(), true).Attributes["材質"] = "鋼";
        Add(new Shape(), true);
        // The second shape is the first one selected, so it is reported: number 2 with one
        // attribute. The later selected Shape is left out.
        Assert.Equal("図形No : 2\n図形型 : LineShapeClass\nレイヤ : 外形線\n部分図 : 部分図1\n属性値 : 1\n", Run("選択図形の情報"));
    }

    [Fact]
    public void SelectShapeAddsEveryLineOfTheDrawingToTheSelection()
    {
        Shape selected = Add(new Shape(), true);
        Shape line = Add(new LineShapeClass());
        Add(new DerivedLine());
        Shape otherLine = Add(new LineShapeClass());
        // DerivedLine is not counted, so only the two exact LineShapeClass shapes join, after the
        // shape that was already selected.
        Assert.Equal("2 の図形を選択しました", Run("線図形の選択"));
        SelectedShapeCollection sc = doc.SelectionManager.SelectedShapes;
        Assert.Equal(new[] { selected, line, otherLine }, new[] { sc[0].Shape, sc[1].Shape, sc[2].Shape });
        Assert.Equal(3, sc.Count);
    }
}
