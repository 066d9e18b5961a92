using UnityEngine.UI;

public partial class GunsMenu
{
    /// <summary>
    /// change.value indexes gnames and glvls, which LoadGuns fills in option order. The level must
    /// parse as an int.
    /// </summary>
    public void DropdownValueChanged(Dropdown change)
    {
        sql.gunn = gnames[change.value];
        sql.gunl = glvls[change.value];
        LoadGunsAttr(sql.gunn, int.Parse(sql.gunl));
    }
}
