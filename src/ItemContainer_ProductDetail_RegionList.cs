/*
 * In Awake, builds 20 copies of a template item under a grid, then resets the scroll view to its
 * start once all copies are in place.
 */
using UnityEngine;

public class ItemContainer_ProductDetail_RegionList : MonoBehaviour 
{
    // 제품의 지역별로 검사를 하기 때문에 Grid Item을 미리 짜둠 
    public GameObject           m_TargetGrid;
    public GameObject           m_InstantObject;

    void Awake()
    {
        for (int index=0; index<20; ++index)
        {
            GameObject newObj = (GameObject)Instantiate(m_InstantObject, m_InstantObject.transform.position, Quaternion.identity);
            // Names use a three-digit index, so index 7 becomes "product test Item 007".
            newObj.name = string.Format("product test Item {0:D3}", index);
            newObj.transform.parent = m_TargetGrid.transform;
            // Each copy sits 74 units below the previous one, starting 74 below the template:
            // index 0 is at y − 74 and index 19 at y − 1480.
            newObj.transform.localPosition = new Vector3(m_InstantObject.transform.localPosition.x, m_InstantObject.transform.localPosition.y + (-74 * (index + 1)), m_InstantObject.transform.localPosition.z);
            newObj.transform.localScale = m_InstantObject.transform.localScale;

            // test
            if (index % 3 == 0)
            {
                // Every third copy starts inactive: indices 0, 3 through 18, seven in all.
                newObj.SetActive(false);
            }
        }

        GetComponent<UIScrollView>().ResetPosition();
    }

	// Use this for initialization
	void Start () 
    {
	}

	// Update is called once per frame
	void Update () 
    {
	}
}
