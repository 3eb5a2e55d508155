using System;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using RCAddInSelectShapeCS;
using RootPro.RootProCAD;
using RootPro.RootProCAD.Command;

// Does the CAD host's part: Example.exe MACRO [SHAPE ...], where a shape is `line` or any other word,
// and one ending in * is selected.
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var doc = new Document { CurrentDrawing = new Drawing { Name = "部分図1" } };
        var layer = new Layer { Name = "0" };
        for (int i = 1; i < args.Length; i++)
        {
            Shape shape = args[i].TrimEnd('*') == "line" ? new LineShapeClass() : new Shape();
            shape.Layer = layer;
            doc.CurrentDrawing.Shapes.Add(shape);
            if (args[i].EndsWith("*")) doc.SelectionManager.SelectShape(shape, SelectionCombineMode.sAdd);
        }
        IEntryPoint app = new RootProCADApplication { ActiveDocument = doc };
        app.FinishInitialization();
        CommandManager.RunMacroCommand(args[0]);
        app.OnShutdown();
    }
}
