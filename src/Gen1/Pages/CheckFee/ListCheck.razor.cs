using GartaFen.Const.Enum;
using GartaFen.Data.Model;
using GartaFen.Data.Model.Request;
using GartaFen.Data;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using GartaFen.Shared;
using GartaFen.Shared.Component;
using Microsoft.AspNetCore.Components.Forms;

namespace GartaFen.Pages.CheckFee
{
    public partial class ListCheck
    {

    }
}
