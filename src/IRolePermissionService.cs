/*
 * Declares asynchronous reads of menus, submenus and permissions for a role name, plus saving menu
 * and submenu mappings per role.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IRolePermissionService
    {
        Task<IEnumerable<RoleMenuMapping>> GetMenuByRole(string roleName);
        Task<IEnumerable<RoleSubMenuMapping>> GetSubMenuByRole(string roleName);
        Task<IEnumerable<VwRolePermissions>> GetRolePermissionsByRole(string roleName);
        /// <summary>
        /// Takes the whole list of mappings together with the role name, and returns a bool.
        /// </summary>
        Task<bool> PostRoleMenuMapping(List<RoleMenuMapping> mappings, string roleName);
        Task<bool> PostRoleSubMenuMapping(List<RoleSubMenuMapping> mappings, string roleName);
        Task<IEnumerable<NavigationMenu>> GetAllMenu();
        Task<IEnumerable<NavigationSubMenu>> GetAllSubMenu();
    }
}
