/*
 * On each Fire1 press, casts a ray from the main camera through the mouse, logs the hit point and
 * spawns spawnPrefab there with this object's rotation.
 */
using UnityEngine;

public class respawn : MonoBehaviour
{
    public GameObject spawnPrefab;

    public void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                print(hit.point);

                Instantiate(spawnPrefab, hit.point, transform.rotation); // spawnPrefab is your instantiated prefab
            }
        }
    }
}
