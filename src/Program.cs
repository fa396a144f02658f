/*
 * Collects lessons and their materials from console prompts and writes them as an HTML table
 * inside a PHP page. Answers are read in nesting order, class, lessons, then materials, each
 * appended to one StringBuilder, which is saved as the class name plus .php.
 */
using System;
using System.Text;
using System.IO;
namespace TableMaker
{
     class Program
    {
        static void Main(string[] args)
        {
            Console.Write("Enter class name : ");
            string class_Name = Console.ReadLine();
            Console.Write("How many lessons are in the class : ");
            // byte.Parse accepts only 0–255 and throws otherwise; zero leaves just the header row.
            byte size = byte.Parse(Console.ReadLine());
            StringBuilder sb = new StringBuilder();
            // The PHP prefix redirects visitors failing CheckLogin to login.php before any HTML is
            // sent.
            sb.Append("<?PHP require_once('./include/membersite_config.php');if(!$fgmembersite->CheckLogin()){$fgmembersite->RedirectToURL('login.php');exit;}?> " +
                "<html><head><title>Programming</title><link rel='STYLESHEET' type='text/css' href='style/reset.css' />" +
                "<link rel='STYLESHEET' type='text/css' href='style/lessons.css' /></head><body>" +
                "<table><tr> <th>Lesson name</th><th>Materials</th></tr>");
            for (int j = 0 ; j <size;j++)
            {
                 Console.Write("Enter lesson name : ");
                string lesson_name = Console.ReadLine();
                Console.Write("How many materials will the lesson have : ");
                byte material_size = byte.Parse(Console.ReadLine());
                sb.Append("<tr> <td>" + lesson_name + "</td><td>");
                for(int i =0; i<material_size ;++i)
                {
                    Console.Write("Enter name of the material : ");
                    string material_name = Console.ReadLine();
                    Console.Write("Enter material type(ppt,video,txt) : ");
                    // The typed type names the icon file, e.g. ppt gives images/ppt.png.
                    string icon = "images/" + Console.ReadLine() + ".png";
                    Console.Write("Enter source of the matirial : ");
                    string source = Console.ReadLine();
                    sb.Append("<img src='"+icon+"' alt='pic' width='15' height='15'/><a href='"+source+"'>" 
                        + material_name + "</a><br/>");
                }
                sb.Append ("</td></tr>");
            }
            sb.Append("</table></body></html>");

           // Disposing the writer flushes and closes the file; an existing file of that name is
           // overwritten.
           using (StreamWriter writer = new StreamWriter(class_Name+".php")){
                writer.WriteLine(sb.ToString());
            }

        }
    }
}
