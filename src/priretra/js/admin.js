// 后台列表页、商品编辑页共用的脚本
// 表头的全选框：勾选或取消表格里所有复选框
function SelectAll(checked) {
    var boxes = document.getElementsByTagName("input");
    for (var i = 0; i < boxes.length; i++) {
        if (boxes[i].type == "checkbox") boxes[i].checked = checked;
    }
}
// 批量操作前：至少勾选一项，删除时再确认
function CheckSelect(flag, action) {
    var boxes = document.getElementsByTagName("input"), n = 0;
    for (var i = 0; i < boxes.length; i++) {
        if (boxes[i].type == "checkbox" && boxes[i].checked && boxes[i].onclick == null) n++;
    }
    if (n == 0) { alert("请至少选择一项!"); return false; }
    if (action == "del") return confirm("确定要删除选中的项吗?");
    return flag;
}
// 勾选促销后才能填写促销价
function handlePromote(box) {
    var price = document.getElementById("proprice4");
    if (price) price.disabled = !box.checked;
}
// 勾选自动生成缩略图后，小图片由上传的大图生成，不必另外上传
function handleAutoThumb(box) {
    var file = document.getElementById("file2");
    if (file) file.disabled = box.checked;
}
