/*
 * Sets up a local LDAP directory instance from three slash-prefixed arguments: it makes a users OU
 * under the instance DN, adds an admin user inside it, then adds that user to the Administrators
 * role group, each step relying on the one before.
 */
using System.DirectoryServices;
using System.Windows.Forms;
using Provisioning.Library.ADAM;

namespace ADAMInstanceConfigurator
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length != 3)
                MessageBox.Show("Usage: AdamInstanceConfigurator /InstanceDN /InstancePort /adminPwd ");
            else
            {
                // Limit 2 keeps later slashes in the value, so "/a/b" gives "a/b".
                string instanceDN = args[0].Split(new[] { '/' }, 2)[1];
                string port = args[1].Split('/')[1];
                string adminPwd = args[2].Split(new[] { '/' }, 2)[1];
                string bindString = string.Format("LDAP://localhost:{0}/{1}", port, instanceDN);
                // Text after the first '=', so "O=example" gives "admin@example".
                string adminEmail = string.Format("admin@{0}", instanceDN.Split('=')[1]);
                string defaultEmail = string.Format("admin@{0}.com", instanceDN.Split('=')[1]);
                DirectoryEntry parentContainer = ADAMManager.CreateOU("OU=Users", "SaaS provider users", bindString);
                ADAMManager.CreateUser("CN=admin", adminEmail, adminPwd, defaultEmail, port, parentContainer);
                string groupPath =
                    string.Format("LDAP://localhost:{0}/CN=Administrators,CN=Roles,{1}", port, instanceDN);
                ADAMManager.AddUserToGroup(string.Format("CN=admin,OU=Users,{0}", instanceDN), groupPath);
            }
        }
    }
}
