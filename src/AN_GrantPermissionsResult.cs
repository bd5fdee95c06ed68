/*
 * Records a successful permission request as a map from each requested permission to its grant
 * state, matched to the grants array by position.
 */
using System.Collections.Generic;

public class AN_GrantPermissionsResult : AN_Result {

	private Dictionary<AN_ManifestPermission, AN_PermissionState> _permissionsStates = new Dictionary<AN_ManifestPermission, AN_PermissionState>();
	
	public AN_GrantPermissionsResult(string[] _permissions, string[] grants) : base(true) {
		
		int index = 0;
		foreach(string name in _permissions) {
			AN_ManifestPermission permission = PermissionsManager.GetPermissionByName(name);
			// grants must be at least as long as _permissions, and a permission returned twice
			// makes Add throw.
			int permissionCode = System.Convert.ToInt32(grants[index]);
			_permissionsStates.Add(permission, (AN_PermissionState)permissionCode);
			index++;
		}
	
	}
	
	public Dictionary<AN_ManifestPermission, AN_PermissionState> permissionsStates {
		get {
			return _permissionsStates;
		}
	}
		
}
