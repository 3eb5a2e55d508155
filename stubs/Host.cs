// Stand-in for the CAD host program's API, written from what src/ calls: not the real host.
using System.Collections.Generic;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using RootPro.RootProCAD.Command;

namespace RootPro.RootProCAD
{
    public abstract class ApplicationEntryPoint : IEntryPoint
    {
        // The document the host has open; the host sets it before it loads the add-in.
        public Document ActiveDocument { get; set; }

        protected abstract string PrimaryCookie { get; }

        protected virtual void FinishInitialization() { }

        protected virtual void OnShutdown() { }

        void IEntryPoint.FinishInitialization() { FinishInitialization(); }

        void IEntryPoint.OnShutdown() { OnShutdown(); }
    }

    public class Document
    {
        public Drawing CurrentDrawing { get; set; } = new Drawing();
        public SelectionManager SelectionManager { get; } = new SelectionManager();
    }

    public class Drawing
    {
        public Drawing() { Shapes = new ShapeCollection(this); }
        public string Name { get; set; }
        public ShapeCollection Shapes { get; }
    }

    public class ShapeCollection
    {
        private readonly Drawing drawing;
        private readonly List<Shape> shapes = new List<Shape>();

        public ShapeCollection(Drawing drawing) { this.drawing = drawing; }

        // The host's side: the shape joins this drawing under the next shape number.
        public void Add(Shape shape)
        {
            shape.Drawing = drawing;
            shape.Number = shapes.Count + 1;
            shapes.Add(shape);
        }

        // The shape after the given one; null gives the first, and null after the last.
        public Shape GetNextShape(Shape shape)
        {
            int next = shapes.IndexOf(shape) + 1;
            return next < shapes.Count ? shapes[next] : null;
        }
    }

    public class Shape
    {
        public int Number { get; internal set; }
        public Layer Layer { get; set; }
        public Drawing Drawing { get; internal set; }
        public Dictionary<string, string> Attributes { get; } = new Dictionary<string, string>();
    }

    public class LineShapeClass : Shape { }

    public class Layer
    {
        public string Name { get; set; }
    }

    public enum SelectionCombineMode { sAdd }

    public class SelectionManager
    {
        public SelectedShapeCollection SelectedShapes { get; } = new SelectedShapeCollection();

        // sAdd: the shape joins what is selected, once.
        public void SelectShape(Shape shape, SelectionCombineMode mode)
        {
            if (!SelectedShapes.Items.Exists(selected => selected.Shape == shape))
            {
                SelectedShapes.Items.Add(new SelectedShape { Shape = shape });
            }
        }
    }

    public class SelectedShapeCollection
    {
        internal List<SelectedShape> Items { get; } = new List<SelectedShape>();
        public int Count => Items.Count;
        public SelectedShape this[int index] => Items[index];
    }

    public class SelectedShape
    {
        public Shape Shape { get; internal set; }
    }
}

namespace RootPro.RootProCAD.Command
{
    public delegate void MacroCommandCallback();

    // The host's one list of macro commands, by display name.
    public static class CommandManager
    {
        private static readonly List<KeyValuePair<string, MacroCommandCallback>> commands = new List<KeyValuePair<string, MacroCommandCallback>>();

        public static void AddMacroCommand(string name, MacroCommandCallback callback)
        {
            commands.Add(new KeyValuePair<string, MacroCommandCallback>(name, callback));
        }

        public static void RemoveMacroCommand(MacroCommandCallback callback)
        {
            commands.RemoveAll(command => command.Value.Equals(callback));
        }

        // The host's side: the names on its macro menu, and a user's pick from it.
        public static List<string> MacroCommandNames => commands.ConvertAll(command => command.Key);

        public static void RunMacroCommand(string name)
        {
            commands.Find(command => command.Key == name).Value();
        }
    }
}
