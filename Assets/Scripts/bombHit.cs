using System;
using UnityEngine;
using UnityEngine.Serialization;

[Serializable]
public class bombHit : MonoBehaviour
{
  public Transform paraExplosion;

  public virtual void Start()
  {
    for (var i = 0; i < 3; i++)
    {
      var explosions = (Transform)Instantiate(paraExplosion, transform.position, Quaternion.identity);
      createExplosions(i, 3, explosions);
      var hitInfo = new RaycastHit();
      if (Physics.Raycast(explosions.position, -Vector3.up, out hitInfo))
        if ((bool)hitInfo.collider)
        {
          var point = hitInfo.point;
          var num = point.y;
          var position = explosions.position;
          position.y = num;
          explosions.position = position;
        }
    }

    Destroy(gameObject);
  }

  public virtual void Update()
  {
  }

  public virtual void createExplosions(int current, int total, Transform objects)
  {
    var num = 360f / total * current;
    var position = objects.position;
    position.x = transform.position.x + 40 * Mathf.Sin(num * Mathf.Deg2Rad);
    objects.position = position;

    position = objects.position;
    position.z = transform.position.z + 40 * Mathf.Cos(num * Mathf.Deg2Rad);
    objects.position = position;
  }
}
