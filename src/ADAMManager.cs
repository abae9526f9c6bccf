/*
 * Creates organizational units and users in a directory through System.DirectoryServices and adds
 * users to groups; CreateOU returns its committed entry, which can be passed to CreateUser as the
 * parent container.
 */
using System.DirectoryServices;

namespace Provisioning.Library.ADAM
{
    public static class ADAMManager
    {
        public static DirectoryEntry CreateOU(string name, string description, string bindString)
        {
            // The child entry stays local until CommitChanges writes it to the server.
            DirectoryEntry ou = new DirectoryEntry(bindString).Children.Add(name, "organizationalUnit");
            ou.Properties["objectClass"].Value = "organizationalUnit";
            ou.Properties["description"].Value = description;
            ou.CommitChanges();
            return ou;
        }

        public static void CreateUser(string name, string email, string password, string defaultEmail,
            string port, DirectoryEntry parentContainer)
        {
            DirectoryEntry user = parentContainer.Children.Add(name, "user");
            user.Properties["objectClass"].Value = "user";
            user.Properties["userPrincipalName"].Value = email;
            user.Properties["mail"].Value = defaultEmail;
            user.Properties["userPassword"].Value = password;
            user.CommitChanges();
        }

        public static void AddUserToGroup(string userDN, string groupPath)
        {
            DirectoryEntry group = new DirectoryEntry(groupPath);
            // Appends the user's distinguished name to the group's member values rather than
            // replacing them.
            group.Properties["member"].Add(userDN);
            group.CommitChanges();
        }
    }
}
