// 导航列表用：chk 是表单中名为 chk 的复选框（一个、多个或没有）
function boxes(chk)
{
    return !chk ? [] : (chk.length === undefined ? [chk] : chk);
}
// 全选或全不选，跟随表头的复选框
function SelectCheckBox(chk, box)
{
    var b = boxes(chk);
    for (var i = 0; i < b.length; i++)
    {
        b[i].checked = box.checked;
    }
}
// 没有选中任何一行时提示，不提交
function CheckSelect(chk)
{
    var b = boxes(chk);
    for (var i = 0; i < b.length; i++)
    {
        if (b[i].checked)
        {
            return true;
        }
    }
    alert('请选择要更新的栏目!');
    return false;
}
// 展开或收起子栏目的那一行
function open_menu(row)
{
    row.style.display = row.style.display == 'none' ? '' : 'none';
}
