// 替身（stand-in）：IrisSkin4 皮肤库（Sunisoft.IrisSkin）不在 NuGet 上，无法获得。
// 只实现 FormMain 用到的 SkinFile 与 Active：记下所选皮肤文件，不改变窗体外观。
namespace Sunisoft.IrisSkin
{
    public class SkinEngine
    {
        private string skinFile;

        /// <summary>
        /// 皮肤文件（.ssk）路径
        /// </summary>
        public string SkinFile
        {
            get { return skinFile; }
            set { skinFile = value; }
        }

        private bool active;

        /// <summary>
        /// 是否启用皮肤
        /// </summary>
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
    }
}
