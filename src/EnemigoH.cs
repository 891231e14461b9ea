using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemigoH : MonoBehaviour
{

    void Start ( )
    {
     
    }

    void Update ( )
    {
        
    }
}
