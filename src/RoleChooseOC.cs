using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 角色控制器
/// </summary>
public class RoleChooseOC : MonoBehaviour {
    /// <summary>
    /// Holds only the button reference; this class adds no behaviour.
    /// </summary>
    public Button btn;
}
