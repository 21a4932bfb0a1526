// 运行时由 Global.asax 生成的应用程序类；两个生成文件引用它，这里声明一次供编译找到
namespace ASP
{
    public class global_asax : System.Web.HttpApplication
    {
    }
}
