/*
 * Registers the three macro commands when the add-in starts and removes them when it shuts down,
 * through handlers hooked onto the Startup and Shutdown events.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using RootPro.RootProCAD;
using RootPro.RootProCAD.Command;

namespace RCAddInSelectShapeCS
{
    partial class RootProCADApplication
    {
        /// <summary>
        /// Each macro name is paired with the method that runs it, and the shutdown handler removes
        /// the same three methods again.
        /// </summary>
        private void RootProCADApplication_Startup(object sender, System.EventArgs e)
        {
            // アドインを取り込む際に必要な初期化を行います。
            CommandManager.AddMacroCommand("図形の選択数", new MacroCommandCallback(MacroCommandSelectCount));
            CommandManager.AddMacroCommand("選択図形の情報", new MacroCommandCallback(MacroCommandSelectedInfo));
            CommandManager.AddMacroCommand("線図形の選択", new MacroCommandCallback(MacroCommandSelectShape));
        }

        /// <summary>
        /// OnShutdown raises Shutdown before the base shutdown runs, so these removals happen
        /// first.
        /// </summary>
        private void RootProCADApplication_Shutdown(object sender, System.EventArgs e)
        {
            // アドインを削除して RootProCAD を元の状態に戻します。
            CommandManager.RemoveMacroCommand(new MacroCommandCallback(MacroCommandSelectCount));
            CommandManager.RemoveMacroCommand(new MacroCommandCallback(MacroCommandSelectedInfo));
            CommandManager.RemoveMacroCommand(new MacroCommandCallback(MacroCommandSelectShape));
        }
    
        #region VSTO で生成されたコード

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InternalStartup()
        {
            // FinishInitialization calls InternalStartup before it raises Startup, so both
            // handlers are subscribed by the time that event fires.
            this.Startup += new System.EventHandler(RootProCADApplication_Startup);
            this.Shutdown += new System.EventHandler(RootProCADApplication_Shutdown);
        }

        #endregion
    }
}
