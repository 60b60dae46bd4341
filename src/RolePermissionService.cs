/*
 * Reads and saves role permissions through "RolePermission" endpoints. Reads return the full menu
 * and submenu catalogues or, for a given role name, its menu mappings, submenu mappings and
 * permission view rows. Saves post the whole list of mappings for one role in a single request.
 * That is why two clients are typed to List<RoleMenuMapping> and List<RoleSubMenuMapping> rather
 * than to single items.
 */
using CM.Domain;


namespace CM.ApiClient
{
    public class RolePermissionService : IRolePermissionService
    {
        private readonly IApiClientService<NavigationMenu> _navigationMenuService;
        private readonly IApiClientService<NavigationSubMenu> _navigationSubMenuService;
        private readonly IApiClientService<RoleMenuMapping> _roleMenuMappingService;
        private readonly IApiClientService<RoleSubMenuMapping> _roleSubMenuMappingService;
        /// <summary>
        /// Typed to a list so Post can send every submenu mapping for a role as one body.
        /// </summary>
        private readonly IApiClientService<List<RoleSubMenuMapping>> _roleSubMenuMappingListService;
        private readonly IApiClientService<List<RoleMenuMapping>> _roleMenuMappingListService;
        private readonly IApiClientService<VwRolePermissions> _vwRolePermissionsService;

        public RolePermissionService(IApiClientService<RoleMenuMapping> roleMenuMappingService, IApiClientService<RoleSubMenuMapping> roleSubMenuMappingService, 
            IApiClientService<VwRolePermissions> vwRolePermissionsService, IApiClientService<List<RoleSubMenuMapping>> roleSubMenuMappingListService, 
            IApiClientService<NavigationMenu> navigationMenuService, IApiClientService<NavigationSubMenu> navigationSubMenuService,
            IApiClientService<List<RoleMenuMapping>> roleMenuMappingListService)
        {
            _roleMenuMappingService = roleMenuMappingService;
            _roleSubMenuMappingService = roleSubMenuMappingService;
            _vwRolePermissionsService = vwRolePermissionsService;
            _roleSubMenuMappingListService = roleSubMenuMappingListService;
            _navigationMenuService = navigationMenuService;
            _navigationSubMenuService = navigationSubMenuService;
            _roleMenuMappingListService = roleMenuMappingListService;
        } 

        public async Task<IEnumerable<NavigationMenu>> GetAllMenu()
        {
            return await _navigationMenuService.GetAll("RolePermission/GetAllMenu");
        }
        public async Task<IEnumerable<NavigationSubMenu>> GetAllSubMenu()
        {
            return await _navigationSubMenuService.GetAll("RolePermission/GetAllSubMenu");
        }
        /// <summary>
        /// The role name is appended to the path as-is, e.g. "Admin" gives
        /// "RolePermission/GetMenuByRole/Admin".
        /// </summary>
        public async Task<IEnumerable<RoleMenuMapping>> GetMenuByRole(string roleName)
        {
            return await _roleMenuMappingService.GetAll("RolePermission/GetMenuByRole/" + roleName);
        }
        /// <summary>
        /// Reads through the VwRolePermissions client, whose rows have a separate shape from the
        /// menu and submenu mapping rows.
        /// </summary>
        public async Task<IEnumerable<VwRolePermissions>> GetRolePermissionsByRole(string roleName)
        {
            return await _vwRolePermissionsService.GetAll("RolePermission/GetRolePermissionsByRole/" + roleName);
        }

        /// <summary>
        /// Reading uses the single-item submenu mapping client; the list-typed client is used only
        /// for posting.
        /// </summary>
        public async Task<IEnumerable<RoleSubMenuMapping>> GetSubMenuByRole(string roleName)
        {
            return await _roleSubMenuMappingService.GetAll("RolePermission/GetSubMenuByRole/" + roleName);
        }
        /// <summary>
        /// The role goes in the path and the full mapping list goes in the body. The result only
        /// reports success, not the saved mappings.
        /// </summary>
        public async Task<bool> PostRoleMenuMapping(List<RoleMenuMapping> mappings, string roleName)
        {
            return await _roleMenuMappingListService.Post("RolePermission/PostRoleMenuMapping/"+ roleName, mappings);
        }

        public async Task<bool> PostRoleSubMenuMapping(List<RoleSubMenuMapping> mappings, string roleName)
        {
            return await _roleSubMenuMappingListService.Post("RolePermission/PostRoleSubMenuMapping/"+ roleName, mappings);
        }
    }
}
