/*
 * Macro commands that read or change the active document's selection: one shows how many shapes
 * are selected, one describes the first selected shape, and one adds each line shape in the
 * current drawing to the selection and shows how many it added.
 */
using System;
using System.Windows.Forms;
using RootPro.RootProCAD;
using RootPro.RootProCAD.Command;

namespace RCAddInSelectShapeCS
{
    partial class RootProCADApplication
    {
        // マクロコマンドで選択されている図形の数を表示
        private void MacroCommandSelectCount()
        {
            Document doc = ActiveDocument;
            SelectedShapeCollection sc = doc.SelectionManager.SelectedShapes;
            MessageBox.Show(sc.Count + " 個の図形が選択されています");
        }

        // マクロコマンドで選択された図形についての情報を表示
        private void MacroCommandSelectedInfo()
        {
            Document doc = ActiveDocument;
            SelectedShapeCollection sc = doc.SelectionManager.SelectedShapes;
            // Returning here keeps sc[0] below from indexing an empty collection.
            if (sc.Count == 0)
            {
                MessageBox.Show("選択されている図形はありません");
                return;
            }
            // Only the first selected shape is described, even when several are selected.
            Shape s = sc[0].Shape;
            String info = "";
            info += "図形No : " + s.Number + "\n";
            info += "図形型 : " + s.GetType().Name + "\n";
            info += "レイヤ : " + s.Layer.Name + "\n";
            info += "部分図 : " + s.Drawing.Name + "\n";
            info += "属性値 : " + s.Attributes.Count + "\n";
            MessageBox.Show(info);
        }

        // 線図形を選択
        private void MacroCommandSelectShape()
        {
            Document doc = ActiveDocument;
            Drawing drw = doc.CurrentDrawing;
            Shape s = null;
            int count = 0;
            // The walk starts from null and passes each returned shape back in to get the next
            // one, until null ends it.
            while ((s = drw.Shapes.GetNextShape(s)) != null)
            {
                // The runtime type name must match exactly, so shapes of every other type are
                // skipped and not counted.
                if (s.GetType().Name != "LineShapeClass")
                {
                    continue;
                }
                doc.SelectionManager.SelectShape(s, SelectionCombineMode.sAdd);
                count++;
            }
            MessageBox.Show(count + " の図形を選択しました");
        }
    }
}
