/*
 * Tracks hit points and takes damage from touching firebal shots whose isEnemyShot differs from
 * isEnemy. At zero or below it sets oldumu and destroys the object 0.37 seconds later.
 */
using UnityEngine;

public class yerhealth : MonoBehaviour {

	public int hp = 1;
	public bool isEnemy = true;
    public bool oldumu;
	// Use this for initialization
	void Start () {
	
	}
    public void Damage(int damageCount)
    {
        hp -= damageCount;
        if (hp <= 0)
        {
            oldumu = true;
            Destroy(gameObject, .37f); 
        }

        

    }

    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        firebal shot = otherCollider.gameObject.GetComponent<firebal>();

        if (shot != null)
        {
            // Shots without isPolis are destroyed on a hit; isPolis shots survive and can go on to
            // hit other objects.
            if (!shot.isPolis)
            {
                if (shot.isEnemyShot != isEnemy)
                {
                    Damage(shot.damage);

                    Destroy(shot.gameObject);
                }
            }
            else if (shot.isPolis)
            {
                if (shot.isEnemyShot != isEnemy)
                {
                    Damage(shot.damage);
                }
            }

        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
