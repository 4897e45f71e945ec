using UnityEngine;

/// <summary>
/// Scales the bar's x size in proportion to currentHealth / maxHealth, based on the width it had at
/// Start.
/// </summary>
public class HealthBar : MonoBehaviour
{
    private float originalScale;

    public float maxHealth = 100;
    public float currentHealth = 100;

    // Use this for initialization
    void Start()
    {
        originalScale = gameObject.transform.localScale.x;
    }

    // Update is called once per frame
    void Update()
    {
      
		    Vector3 localScale = gameObject.transform.localScale;
		    // For example, 50 / 100 with an original scale of 2 gives 1. A maxHealth of 0 would
		    // divide by zero.
		    localScale.x = (currentHealth / maxHealth) * originalScale;
		    gameObject.transform.localScale = localScale;
		
		
    }
}
