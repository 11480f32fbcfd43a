/*
 * Declares a two-value task mode, Unfinish or ALL, with no behaviour of its own; an uninitialized
 * value is Unfinish, the member with value 0.
 */
using Newtonsoft.Json;
using System.Windows.Forms;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Po;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.TaskLayout
{
    public enum TaskModel
    {
        Unfinish,
        ALL
    }
}
