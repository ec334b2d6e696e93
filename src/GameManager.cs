/*
 * Runs an endless side-scrolling track and its gem shop. Awake lays out a row of chunk prefabs
 * along negative x. DestroyChunk recycles one chunk at a time by spawning a new one past the
 * current tail. FixedUpdate raises the speed in steps and shows the score. Start and the two shop
 * methods, TextureChanged and FloorTexture, read and write PlayerPrefs: the gem balance, ownership
 * flags and the selected skin and floor ids. They apply the chosen textures by editing materials
 * shared by the cube, the background and the chunk prefab. Start must run before either shop
 * method, because only Start fills listMaterials and rend.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Linq;
using System.Collections;


namespace VacuumShaders.CurvedWorld
{
    /// <summary>
    /// Scene component that keeps a static handle to itself, so chunk scripts and UI buttons can
    /// reach it through GameManager.get.
    /// </summary>
    [AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Game Manager")]
    public class GameManager : MonoBehaviour
    {


        /// <summary>
        /// Set in Awake. If more than one GameManager wakes, the last one to run Awake is the one
        /// kept here.
        /// </summary>
        public static GameManager get;

        /// <summary>
        /// Length of one chunk along x. Awake spaces its chunks by this amount, and DestroyChunk
        /// places each new chunk this far beyond the tail.
        /// </summary>
        public static float chunkSize = 50;
        public static Vector3 moveVector = new Vector3(1, 0, 0);
        public float speed = 5f;
        public Text score;
        public Text HighScoreText;
        /// <summary>
        /// Static, so its value outlives a scene reload. Start reloads it from PlayerPrefs and
        /// passes the current value as the fallback default.
        /// </summary>
        public static int highScoreValue = 0;

        /// <summary>
        /// Raised from outside the shown methods. FixedUpdate copies it into the score label on
        /// every physics step.
        /// </summary>
        public int scoreValue;
        /// <summary>
        /// Prefabs that InstantiateChunk picks from by the cycling id. Start also reads the shared
        /// materials of element 0's renderer.
        /// </summary>
        public GameObject[] chunks;
        public UIController Ui;
        /// <summary>
        /// Seconds that must pass between two speed increases in FixedUpdate.
        /// </summary>
        public float lastime = 7;
        /// <summary>
        /// Accumulates physics-step time. It resets to zero only when a speed increase actually
        /// happens.
        /// </summary>
        public float timeCheck;
        /// <summary>
        /// Skin textures indexed by the id passed to TextureChanged. An entry must exist at every
        /// id in use, up to 16.
        /// </summary>
        public Texture[] texture;
        /// <summary>
        /// Floor textures indexed by floorid, 0 to 5 in FloorTexture, and by the saved Floorid in
        /// Start.
        /// </summary>
        public Texture[] FloorTextures;
        public GameObject BackGround;
        /// <summary>
        /// Background materials indexed by the same floor id as FloorTextures.
        /// </summary>
        public Material[] Mat;
        /// <summary>
        /// Background renderer, assigned in Start. FloorTexture swaps its material.
        /// </summary>
        public Renderer rend;
        /// <summary>
        /// Found in Awake. The shop writes the new gem balance to its x field and to its three Gems
        /// labels.
        /// </summary>
        public Cube_Controller cube;
        /// <summary>
        /// Static anchor holding the chunk farthest along negative x. DestroyChunk reads its
        /// position before spawning the next chunk.
        /// </summary>
        public static GameObject lastChunk;
        public int StoreTextureID;
        public int StoreFloorid;
        public string country = string.Empty;
        /// <summary>
        /// Index of the last chunk prefab spawned. InstantiateChunk advances it before each spawn.
        /// TextureChanged's parameter of the same name hides this field, so buying a skin does not
        /// change it.
        /// </summary>
        public int id=0;
        /// <summary>
        /// Cached gem balance. Start and each shop call refresh it from the "GemsStore" key before
        /// any price check.
        /// </summary>
        public int StoreValue;

        /// <summary>
        /// Distinct shared materials of the cube, background and first chunk prefab, built in
        /// Start. Index 0 takes the skin texture and index 2 takes the floor texture, so both shop
        /// methods rely on Start having filled it with at least three entries.
        /// </summary>
        public List<Material> listMaterials;

        /// <summary>
        /// Panel shown for five seconds when a purchase cannot be paid for, or when HIde is called.
        /// </summary>
        public GameObject NotEnoughDiamonds;

        public Material material;

        /// <summary>
        /// Sets the singleton and spawns the first five chunks, which DestroyChunk later extends
        /// one at a time.
        /// </summary>
        private void Awake()
        {
         
            get = this;
            cube = FindObjectOfType<Cube_Controller>();

            

            // With id starting at 0, InstantiateChunk yields ids 1 to 5 here. The chunks land at x
            // = 0, -50, -100, -150 and -200 when chunkSize is 50.
            for (int i = 0; i < 5; i++)
            {


                GameObject cur = InstantiateChunk();
                // Each chunk sits one chunkSize further along negative x than the one before, so
                // they join end to end.
                cur.transform.position = new Vector3(-i * chunkSize, 0, 0);
                // Every branch stores the same chunk, and there is no branch for id 2. With id
                // starting at 0, lastChunk ends as the fifth chunk, at x = -200 when chunkSize is
                // 50. That is the tail DestroyChunk builds on.
                if (id == 0)
                {
                    lastChunk = cur;
                    
                }
                else if (id == 1)
                {
                    lastChunk = cur;
                   
                }
                else if (id == 3)
                {
                    lastChunk = cur;
                }
                else if (id == 4)
                {
                    lastChunk = cur;
                }
                else if (id == 5)
                {
                    lastChunk = cur;
                }
                else if (id == 6)
                {
                    lastChunk = cur;
                }
                else if (id == 7)
                {
                    lastChunk = cur;
                }
                else if (id == 8)
                {
                    lastChunk = cur;
                }
                else if (id == 9)
                {
                    lastChunk = cur;
                }
                else if (id == 10)
                {
                    lastChunk = cur;
                }
                else if (id == 11)
                {
                    lastChunk = cur;
                }

            }

        }




        /// <summary>
        /// Restores the saved progress and cosmetics, applies them to the materials, hides the
        /// price tags of owned items, and requests a banner ad.
        /// </summary>
        private void Start()
        {
            // The track starts stopped. FixedUpdate only adds to speed, so motion depends on code
            // outside this method raising it from 0.
            speed = 0;
            Ui = FindObjectOfType<UIController>();
            // PlayerPrefs.GetInt returns the supplied default when the key is missing, so a first
            // launch keeps the current static value.
            highScoreValue = PlayerPrefs.GetInt("highScoreValue", highScoreValue);
            // Missing keys read as 0, so a new player starts with 0 gems, skin 0 and floor 0.
            StoreValue = PlayerPrefs.GetInt("GemsStore");
            StoreTextureID = PlayerPrefs.GetInt("id");
            StoreFloorid = PlayerPrefs.GetInt("Floorid");
            
 
            HighScoreText.text = highScoreValue.ToString();

            Renderer[] renderers = { cube.gameObject.GetComponent<Renderer>(), BackGround.GetComponent<Renderer>(), chunks[0].GetComponent<Renderer>() };
          
            

            rend = BackGround.GetComponent<Renderer>();
            // Assigning .material gives the background the saved floor's material. FloorTexture
            // keeps this in step with the same Floorid key.
            rend.material = Mat[PlayerPrefs.GetInt("Floorid")];


            listMaterials = new List<Material>();
            
            // Shared materials are the assets themselves, so textures changed on this list show on
            // every renderer that uses them, including chunks spawned from the prefab later.
            foreach (Renderer rendere in renderers)
                listMaterials.AddRange(rendere.sharedMaterials);

            // Distinct keeps the first occurrence of each material in order. So which material is
            // at index 0 and at index 2 depends on how many materials each renderer lists and how
            // many they share.
            listMaterials = listMaterials.Distinct().ToList();
            // Applies the saved skin and floor textures. The saved ids must be in range for
            // texture and FloorTextures.
            listMaterials.ElementAt(0).mainTexture = texture[StoreTextureID];
            listMaterials.ElementAt(2).mainTexture = FloorTextures[StoreFloorid];

            // A stored 1 means the item was bought, so its gem price tag in the shop is hidden.
            // The same key layout repeats for each skin below.
            if (PlayerPrefs.GetInt("Argentina") == 1)
            {
                ArgentinaGems.SetActive(false);
                
            }
              
            if (PlayerPrefs.GetInt("England") == 1)
            {
                EnglandGems.SetActive(false);
            }
               
            if (PlayerPrefs.GetInt("Germany") == 1)
            {
                GermanyGems.SetActive(false);
            }

            if (PlayerPrefs.GetInt("Italy") == 1)
            {
                ItalyGems.SetActive(false);
            }
               
            if (PlayerPrefs.GetInt("Spain") == 1)
            {
                SpainGems.SetActive(false);
            }
               
            if (PlayerPrefs.GetInt("Russia") == 1)
            {
                RussiaGems.SetActive(false);
            }
              
            if (PlayerPrefs.GetInt("Aus") == 1)
            {
                AustraliaGems.SetActive(false);
            }
                
            if (PlayerPrefs.GetInt("Den") == 1)
            {
                DenmarkGems.SetActive(false);
            }
                
            if (PlayerPrefs.GetInt("France") == 1)
            {
                FranceGems.SetActive(false);
            }
               
            if (PlayerPrefs.GetInt("Japan") == 1)
            {
                JapanGems.SetActive(false);
            }
                
            if (PlayerPrefs.GetInt("Korea") == 1)
            {
                KoreaGems.SetActive(false);
            }
                
            if (PlayerPrefs.GetInt("Mexico") == 1)
            {
                MexicoGems.SetActive(false);
            }
               
            if (PlayerPrefs.GetInt("Netherlands") == 1)
            {
                NetherlandsGems.SetActive(false);
            }
                
            if (PlayerPrefs.GetInt("Portugal") == 1)
            {
                PortugalGems.SetActive(false);
            }
                
            if (PlayerPrefs.GetInt("Saudia") == 1)
            {
                SaudiaGems.SetActive(false);
            }
                
            if (PlayerPrefs.GetInt("USA") == 1)
            {
                USAGems.SetActive(false);
            }
               

            // Floor purchases use the keys Floor1 to Floor5 and the same rule: 1 hides the price
            // tag.
            if (PlayerPrefs.GetInt("Floor1") == 1)
            {
                FloorGems.SetActive(false);
            }
               
            if (PlayerPrefs.GetInt("Floor2") == 1)
            {
                Floor2Gems.SetActive(false);
            }
                
            if (PlayerPrefs.GetInt("Floor3") == 1)
            {
                Floor3Gems.SetActive(false);
            }
                
            if (PlayerPrefs.GetInt("Floor4") == 1)
            {
                Floor4Gems.SetActive(false);
            }
                
            if (PlayerPrefs.GetInt("Floor5") == 1)
            {
                Floor5Gems.SetActive(false);
            }

            // The ad banner is requested only when an AdsManager instance exists in this run.
            if (AdsManager.Instance != null)
            {
                AdsManager.Instance.ShowBanner();
            }

        }
        /// <summary>
        /// Advances id, wraps it to 0 when it reaches 11, and spawns that prefab. The order runs 1,
        /// 2 … 10, 0, 1 …, so eleven prefabs, chunks[0] to chunks[10], are cycled.
        /// </summary>
        private GameObject InstantiateChunk()
        {
            // Incrementing before the spawn means chunks[0] is used only after the wrap, never on
            // the first call when id starts at 0.
            id++;

            if (id == 11)
            {
                id = 0;
            }

            return Instantiate(chunks[id]);

        }


        /// <summary>
        /// Shows the score and increases speed in steps on a timer.
        /// </summary>
        private void FixedUpdate()
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so this adds real
            // physics-step time.
            timeCheck += Time.deltaTime;
            score.text = scoreValue.ToString();


            // Once more than lastime seconds have built up, a step is added, but only if the UI
            // flag is set. The timer is not reset when the flag is false, so the step happens on
            // the first physics step after the flag turns true.
            if (timeCheck > lastime)
            {
                // Steps of 7 from 0 go 7, 14 … 91. At 91 the check still passes, giving 98, and no
                // step is taken after that.
                if (speed < 96 && Ui.isSpeedIncreased == true)
                {
                    speed += 7;
                    timeCheck = 0;

                }
            }

           
       
          
        }

        /// <summary>
        /// Called with a chunk that has left the track. It destroys that chunk and adds a new one
        /// beyond the current tail, so the chunk count stays constant.
        /// </summary>
        public void DestroyChunk(MoveElement_Chunk moveElement)
        {

            // The tail position is captured before anything changes. Example: tail at x = -200 and
            // chunkSize 50 give x = -250.
            Vector3 placeToMove = lastChunk.transform.position;
            placeToMove.x -= chunkSize;
            
            // Destroy takes effect at the end of the frame. The new chunk's position does not
            // depend on the old one.
            Destroy(moveElement.gameObject);

         
            // The new chunk becomes the tail, so the next call places its chunk a further
            // chunkSize along.
            lastChunk = InstantiateChunk();
            lastChunk.transform.position = placeToMove;
        }

        /// <summary>
        /// Saves and shows a new best only when the current score beats it. An equal score does
        /// nothing.
        /// </summary>
        public void SavedScore()
        {
            if (scoreValue > highScoreValue)
            {
                highScoreValue = scoreValue;
                PlayerPrefs.SetInt("highScoreValue", highScoreValue);
              
                HighScoreText.text = highScoreValue.ToString();

            }
        }

     
        /// <summary>
        /// Skin shop. id 0 is free and always selectable. Ids 1 to 16 cost 20, 35, 40, 55, 60, 65,
        /// 70, 75, 80, 85, 90, 95, 100, 105, 110 and 115 gems. An unowned skin that can be paid for
        /// is bought, applied and saved. An owned skin is only applied and saved. Any other id
        /// changes nothing.
        /// </summary>
        public void TextureChanged(int id)
        {
            // The balance is reread from PlayerPrefs so that gems banked elsewhere since Start are
            // counted.
            StoreValue = PlayerPrefs.GetInt("GemsStore");
            // Selecting the free skin saves its id and applies texture[0] to the first shared
            // material.
            if (id == 0)
            {

                PlayerPrefs.SetInt("id", id);
                listMaterials.ElementAt(0).mainTexture = texture[id];
              
            }



            //  argentina
            if (id == 1)
            {
                Debug.Log("Argentina");
                // The ownership check and the price check must both pass. Example: 50 gems for id
                // 1 leaves cube.x = 30, which is saved as GemsStore and shown on all three labels.
                if (PlayerPrefs.GetInt("Argentina") == 0 && StoreValue >= 20)
                {
                    ArgentinaGems.SetActive(false);
                    PlayerPrefs.SetInt("Argentina", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    // The cube and PlayerPrefs both receive the new balance, so the cube's
                    // counters and the next shop call agree.
                    cube.x = StoreValue - 20;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }
                else if (PlayerPrefs.GetInt("Argentina") == 1)
                {
                    // A skin already owned is switched to without spending gems.
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }
                else
                {
                    // Only this skin shows the NotEnoughDiamonds panel, hidden again after five
                    // seconds by HideDiamondText. The other skins only vibrate when too few gems
                    // are held.
                    Debug.Log("Entered");
                    Vibration.Vibrate(30);
                    NotEnoughDiamonds.SetActive(true);
                    StartCoroutine(HideDiamondText());
                }

            }

            //England
            if (id == 2)
            {
                print("England");
                // Same purchase flow as the branch above at 35 gems. Example: 40 gems leaves 5.
                if (StoreValue >= 35 && PlayerPrefs.GetInt("England") == 0)
                {
                    PlayerPrefs.SetInt("England", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    // The new balance is derived from StoreValue as read at the top of the call,
                    // not from cube.x.
                    cube.x = StoreValue - 35;
                    EnglandGems.SetActive(false);
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("England") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 35)
                {
                    // Short vibration as the only feedback for a skin that cannot be paid for.
                    Vibration.Vibrate(30);
                }

            }

            //Germany
            if (id == 3)
            {
                print("Germany");
                // 40 gems. The price tag is hidden after the balance is saved.
                if (StoreValue >= 40 && PlayerPrefs.GetInt("Germany") == 0)
                {
                    PlayerPrefs.SetInt("Germany", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 40;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    GermanyGems.SetActive(false);

                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Germany") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 40)
                {
                    Vibration.Vibrate(30);
                }

            }
            //italy

            if (id == 4)
            {
                print("Italy");
                // 55 gems. Example: 60 gems leaves 5.
                if (StoreValue >= 55 && PlayerPrefs.GetInt("Italy") == 0)
                {
                    PlayerPrefs.SetInt("Italy", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 55;
                    ItalyGems.SetActive(false);
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Italy") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 55)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }

            // Spain

            if (id == 5)
            {
                print("Spain");
                // 60 gems.
                if (StoreValue >= 60 && PlayerPrefs.GetInt("Spain") == 0)
                {
                    PlayerPrefs.SetInt("Spain", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 60;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    SpainGems.SetActive(false);

                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Spain") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 60)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }



            // Russia

            if (id == 6)
            {
                print("Russia");
                // 65 gems.
                if (StoreValue >= 65 && PlayerPrefs.GetInt("Russia") == 0)
                {
                    PlayerPrefs.SetInt("Russia", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 65;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    RussiaGems.SetActive(false);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Russia") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 65)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }

            // Aus
            if (id == 7)
            {
                print("Aus");
                // 70 gems. This skin's ownership key is "Aus", which Start also reads.
                if (StoreValue >= 70 && PlayerPrefs.GetInt("Aus") == 0)
                {
                    PlayerPrefs.SetInt("Aus", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 70;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    AustraliaGems.SetActive(false);

                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Aus") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 70)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }
            // Denmark
            if (id == 8)
            {
                print("Denmark");
                // 75 gems, stored under the "Den" key.
                if (StoreValue >= 75 && PlayerPrefs.GetInt("Den") == 0)
                {
                    PlayerPrefs.SetInt("Den", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 75;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    DenmarkGems.SetActive(false);

                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Den") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 75)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }

            // France
            if (id == 9)
            {
                print("France");
                // 80 gems.
                if (StoreValue >= 80 && PlayerPrefs.GetInt("France") == 0)
                {
                    PlayerPrefs.SetInt("France", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 80;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    FranceGems.SetActive(false);

                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("France") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 80)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }

            // Japan

            if (id == 10)
            {
                print("Japan");
                // 85 gems.
                if (StoreValue >= 85 && PlayerPrefs.GetInt("Japan") == 0)
                {
                    PlayerPrefs.SetInt("Japan", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 85;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    JapanGems.SetActive(false);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Japan") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 85)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }

            // Korea

            if (id == 11)
            {
                print("Korea");
                // 90 gems.
                if (StoreValue >= 90 && PlayerPrefs.GetInt("Korea") == 0)
                {
                    PlayerPrefs.SetInt("Korea", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 90;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    KoreaGems.SetActive(false);

                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Korea") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }
                else if (StoreValue < 90)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }

            // Mexico

            if (id == 12)
            {
                print("Mexico");
                // 95 gems.
                if (StoreValue >= 95 && PlayerPrefs.GetInt("Mexico") == 0)
                {
                    PlayerPrefs.SetInt("Mexico", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 95;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    MexicoGems.SetActive(false);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Mexico") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 95)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }

            // Netherlands

            if (id == 13)
            {
                print("Netherlands");
                // 100 gems. Example: 100 gems leaves exactly 0.
                if (StoreValue >= 100 && PlayerPrefs.GetInt("Netherlands") == 0)
                {
                    PlayerPrefs.SetInt("Netherlands", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 100;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    NetherlandsGems.SetActive(false);

                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Netherlands") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 100)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }

            // Portugal

            if (id == 14)
            {
                print("Portugal");
                // 105 gems.
                if (StoreValue >= 105 && PlayerPrefs.GetInt("Portugal") == 0)
                {
                    PlayerPrefs.SetInt("Portugal", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 105;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    PortugalGems.SetActive(false);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Portugal") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 105)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }

            // Saudia

            if (id == 15)
            {
                print("Saudia");
                // 110 gems, stored under the "Saudia" key.
                if (StoreValue >= 110 && PlayerPrefs.GetInt("Saudia") == 0)
                {
                    PlayerPrefs.SetInt("Saudia", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 110;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    SaudiaGems.SetActive(false);

                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Saudia") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 110)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }

            // USA

            if (id == 16)
            {
                print("USA");
                // 115 gems, the highest skin price. texture must have at least 17 entries for this
                // index.
                if (StoreValue >= 115 && PlayerPrefs.GetInt("USA") == 0)
                {
                    PlayerPrefs.SetInt("USA", 1);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                    PlayerPrefs.SetInt("id", id);
                    cube.x = StoreValue - 115;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    USAGems.SetActive(false);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();


                }

                else if (PlayerPrefs.GetInt("USA") == 1)
                {
                    PlayerPrefs.SetInt("id", id);
                    listMaterials.ElementAt(0).mainTexture = texture[id];
                }

                else if (StoreValue < 115)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }
        }
     
        /// <summary>
        /// Floor shop with the same flow as TextureChanged. It sets both the floor texture, on
        /// shared material index 2, and the background material, then saves the choice as Floorid.
        /// Floors 1 to 5 cost 20, 35, 40, 55 and 60 gems.
        /// </summary>
        public void FloorTexture(int floorid)
        {
            StoreValue = PlayerPrefs.GetInt("GemsStore");
            // Floor 0 is free. It updates the texture, the background material and the saved id,
            // with no balance check.
            if (floorid == 0)
            {

                PlayerPrefs.SetInt("Floorid", floorid);
                listMaterials.ElementAt(2).mainTexture = FloorTextures[floorid];
                rend.material = Mat[floorid];

            }



            if (floorid == 1)
            {
                Debug.Log("Floor1 Texture");
                // Example: 25 gems for floor 1 leaves cube.x = 5, which is saved and shown on all
                // three gem labels.
                if (StoreValue >= 20 && PlayerPrefs.GetInt("Floor1") == 0)
                {
                    PlayerPrefs.SetInt("Floor1", 1);
                    listMaterials.ElementAt(2).mainTexture = FloorTextures[floorid];
                    rend.material = Mat[floorid];
                    PlayerPrefs.SetInt("Floorid", floorid);
                    // The balance is computed from the StoreValue read at the start of this call.
                    cube.x = StoreValue - 20;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    FloorGems.SetActive(false);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }
                else if (PlayerPrefs.GetInt("Floor1") == 1)
                {
                    // A floor already owned is reapplied without any charge.
                    PlayerPrefs.SetInt("Floorid", floorid);
                    listMaterials.ElementAt(2).mainTexture = FloorTextures[floorid];
                    rend.material = Mat[floorid];
                }
                else if (StoreValue < 20)
                {
                    // Too few gems only gives a vibration. Nothing is saved or changed.
                    Vibration.Vibrate(30);
                }

            }

            if (floorid == 2)
            {
                print("Floor2 Texture");
                // 35 gems for floor 2.
                if (StoreValue >= 35 && PlayerPrefs.GetInt("Floor2") == 0)
                {
                    PlayerPrefs.SetInt("Floor2", 1);
                    listMaterials.ElementAt(2).mainTexture = FloorTextures[floorid];
                    rend.material = Mat[floorid];
                    PlayerPrefs.SetInt("Floorid", floorid);
                    cube.x = StoreValue - 35;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    Floor2Gems.SetActive(false);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Floor2") == 1)
                {
                    PlayerPrefs.SetInt("Floorid", floorid);
                    listMaterials.ElementAt(2).mainTexture = FloorTextures[floorid];
                    rend.material = Mat[floorid];
                }

                else if (StoreValue < 35)
                {
                    Vibration.Vibrate(30);
                }

            }
                 
            if (floorid == 3)
            {
                print("Floor3 Texture");
                // 40 gems for floor 3.
                if (StoreValue >= 40 && PlayerPrefs.GetInt("Floor3") == 0)
                {
                    PlayerPrefs.SetInt("Floor3", 1);
                    listMaterials.ElementAt(2).mainTexture = FloorTextures[floorid];
                    rend.material = Mat[floorid];
                    PlayerPrefs.SetInt("Floorid", floorid);
                    cube.x = StoreValue - 40;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    Floor3Gems.SetActive(false);

                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Floor3") == 1)
                {
                    PlayerPrefs.SetInt("Floorid", floorid);
                    listMaterials.ElementAt(2).mainTexture = FloorTextures[floorid];
                    rend.material = Mat[floorid];
                }

                else if (StoreValue < 40)
                {
                    Vibration.Vibrate(30);
                }

            }

            if (floorid == 4)
            {
                print("Floor4 Texture");
                // 55 gems for floor 4.
                if (StoreValue >= 55 && PlayerPrefs.GetInt("Floor4") == 0)
                {
                    PlayerPrefs.SetInt("Floor4", 1);
                    listMaterials.ElementAt(2).mainTexture = FloorTextures[floorid];
                    rend.material = Mat[floorid];
                    PlayerPrefs.SetInt("Floorid", floorid);
                    cube.x = StoreValue - 55;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    Floor4Gems.SetActive(false);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Floor4") == 1)
                {
                    PlayerPrefs.SetInt("Floorid", floorid);
                    listMaterials.ElementAt(2).mainTexture = FloorTextures[floorid];
                    rend.material = Mat[floorid];
                }

                else if (StoreValue < 55)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }

            if (floorid == 5)
            {
                print("Floor5 Texture");
                // 60 gems for floor 5.
                if (StoreValue >= 60 && PlayerPrefs.GetInt("Floor5") == 0)
                {
                    PlayerPrefs.SetInt("Floor5", 1);
                    listMaterials.ElementAt(2).mainTexture = FloorTextures[floorid];
                    rend.material = Mat[floorid];
                    PlayerPrefs.SetInt("Floorid", floorid);
                    cube.x = StoreValue - 60;
                    PlayerPrefs.SetInt("GemsStore", cube.x);
                    Floor5Gems.SetActive(false);
                    cube.Gems.text = cube.x.ToString();
                    cube.Gems2.text = cube.x.ToString();
                    cube.Gems3.text = cube.x.ToString();
                }

                else if (PlayerPrefs.GetInt("Floor5") == 1)
                {
                    PlayerPrefs.SetInt("Floorid", floorid);
                    listMaterials.ElementAt(2).mainTexture = FloorTextures[floorid];
                    rend.material = Mat[floorid];
                }

                else if (StoreValue < 60)
                {
                    // vibartion
                    Vibration.Vibrate(30);
                }

            }
        }

        /// <summary>
        /// Price-tag objects for the skin shop items, one per paid skin. Start and TextureChanged
        /// deactivate each one once its ownership key holds 1.
        /// </summary>
        public GameObject ArgentinaGems;
        public GameObject EnglandGems;
        public GameObject GermanyGems;
        public GameObject ItalyGems;
        public GameObject SpainGems;
        public GameObject RussiaGems;
        public GameObject AustraliaGems;
        public GameObject DenmarkGems;
        public GameObject FranceGems;
        public GameObject JapanGems;
        public GameObject KoreaGems;
        public GameObject MexicoGems;
        public GameObject NetherlandsGems;
        public GameObject PortugalGems;
        public GameObject SaudiaGems;
        public GameObject USAGems;

        /// <summary>
        /// Price-tag objects for floors 1 to 5, hidden in the same way by Start and FloorTexture.
        /// </summary>
        public GameObject FloorGems;
        public GameObject Floor2Gems;
        public GameObject Floor3Gems;
        public GameObject Floor4Gems;
        public GameObject Floor5Gems;


        /// <summary>
        /// Hides the not-enough-gems panel after a delay. WaitForSeconds counts scaled time, so the
        /// panel stays up while Time.timeScale is 0.
        /// </summary>
        private IEnumerator HideDiamondText()
        {
            // Each call starts its own timer. The panel is hidden by whichever running coroutine
            // finishes first, so showing it again within five seconds does not extend the display.
            yield return new WaitForSeconds(5);
            NotEnoughDiamonds.SetActive(false);
        }
        /// <summary>
        /// Public entry point that shows the not-enough-gems panel and schedules it to hide after
        /// five seconds, the same as the failed branch for skin 1.
        /// </summary>
        public void HIde()
        {
            NotEnoughDiamonds.SetActive(true);
            StartCoroutine(HideDiamondText());
        }



    }

   
}
