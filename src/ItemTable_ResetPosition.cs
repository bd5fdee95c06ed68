using UnityEngine;

public class ItemTable_ResetPosition : MonoBehaviour
{
    public void ResetPosition()
    {   
        GetComponent<UITable>().Reposition() ;
    }

    // Use this for initialization
    void OnEnable()
    {
        ResetPosition();
    }

    // Use this for initialization
    void Start()
    {
    }
    
    // Update is called once per frame
    void Update()
    {
    }
}
