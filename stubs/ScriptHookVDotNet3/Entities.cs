// Stand-in for ScriptHookVDotNet v3: models, entities, blips, cameras and the player, backed by the stand-in's small world (Host).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GTA.Math;
using GTA.Native;

namespace GTA
{
    public struct Model
    {
        internal static readonly Dictionary<int, string> Names = new Dictionary<int, string>();

        static Model()
        {
            foreach (PedHash ped in Enum.GetValues(typeof(PedHash))) Names[unchecked((int)ped)] = ped.ToString();
            foreach (VehicleHash vehicle in Enum.GetValues(typeof(VehicleHash))) Names[unchecked((int)vehicle)] = vehicle.ToString();
        }

        public Model(int hash)
        {
            Hash = hash;
        }

        public Model(string name) : this(Game.GenerateHash(name))
        {
            Names[Hash] = name.ToLowerInvariant();
        }

        public Model(PedHash hash) : this(unchecked((int)hash))
        {
        }

        public Model(VehicleHash hash) : this(unchecked((int)hash))
        {
        }

        public int Hash { get; }
        /// <summary>
        /// Any nonzero hash counts as valid in this stub, whereas ScriptHookVDotNet asks the game
        /// whether the model exists.
        /// </summary>
        public bool IsValid => Hash != 0;
        /// <summary>
        /// This is also any nonzero hash here, without asking the game's archives.
        /// </summary>
        public bool IsInCdImage => Hash != 0;
        public bool IsLoaded => Host.LoadedModels.Contains(Hash);

        /// <summary>
        /// The timeout is ignored: a valid hash is marked loaded at once. ScriptHookVDotNet instead
        /// requests the model and waits up to the timeout for it to stream in.
        /// </summary>
        public bool Request(int timeout)
        {
            if (IsValid) Host.LoadedModels.Add(Hash);
            return IsLoaded;
        }

        /// <summary>
        /// Empty in this stub, unlike ScriptHookVDotNet, which releases the model back to the
        /// game's streaming.
        /// </summary>
        public void MarkAsNoLongerNeeded()
        {
        }

        public static implicit operator Model(PedHash hash) => new Model(hash);
        public static bool operator ==(Model left, Model right) => left.Hash == right.Hash;
        public static bool operator !=(Model left, Model right) => left.Hash != right.Hash;
        public override bool Equals(object obj) => obj is Model other && other.Hash == Hash;
        public override int GetHashCode() => Hash;
        public override string ToString() => Names.TryGetValue(Hash, out string name) ? name : Hash.ToString();
    }

    public struct RelationshipGroup
    {
        public RelationshipGroup(int hash)
        {
            Hash = hash;
        }

        public int Hash { get; }

        public static implicit operator RelationshipGroup(int hash) => new RelationshipGroup(hash);
    }

    public sealed class Rope
    {
    }

    public abstract class Entity
    {
        // Laid out as the game's entity: the pointer at +32 leads to the model info, whose +24 holds the model hash.
        readonly IntPtr memory = Marshal.AllocHGlobal(64);
        readonly IntPtr modelInfo = Marshal.AllocHGlobal(32);
        Vector3 position;
        Vector3 rotation;
        Entity attachedTo;
        Vector3 attachOffset;
        Vector3 attachRotation;
        bool deleted;
        Blip blip;

        internal Entity(Model model, Vector3 position, Vector3 rotation, int health)
        {
            Marshal.WriteInt64(memory, 32, modelInfo.ToInt64());
            SetModel(model);
            Handle = Host.NextHandle++;
            this.position = position;
            this.rotation = rotation;
            Health = health;
            Host.Entities.Add(this);
        }

        public int Handle { get; }
        public IntPtr MemoryAddress => memory;
        public Model Model => new Model(Marshal.ReadInt32(modelInfo, 24));
        public int Health { get; set; }
        public bool IsDead => Health <= 0;
        public bool IsAlive => !IsDead;
        public bool IsPositionFrozen { get; set; }
        public bool IsInvincible { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool IsCollisionProof { get; set; }
        public bool IsCollisionEnabled { get; set; } = true;
        public bool IsPersistent { get; set; }
        public Blip AttachedBlip => blip != null && blip.Exists ? blip : null;

        // The game answers (0,0,0) for a handle that is gone.
        public Vector3 Position
        {
            get => deleted ? default : attachedTo != null ? attachedTo.GetOffsetPosition(attachOffset) : position;
            set => position = value;
        }

        public Vector3 Rotation
        {
            get => deleted ? default : attachedTo != null ? attachedTo.Rotation + attachRotation : rotation;
            set => rotation = value;
        }

        public float Heading
        {
            get => Rotation.Z;
            set => rotation.Z = value;
        }

        internal void SetModel(Model model) => Marshal.WriteInt64(modelInfo, 24, (uint)model.Hash);

        public bool Exists() => !deleted;

        /// <summary>
        /// Only flags the entity, which stays in Host.Entities, while the game removes it. Exists
        /// and Position then answer as for a gone handle.
        /// </summary>
        public void Delete()
        {
            deleted = true;
            blip?.Delete();
        }

        public void MarkAsNoLongerNeeded() => IsPersistent = false;

        public Vector3 GetOffsetPosition(Vector3 offset)
        {
            double h = Rotation.Z * System.Math.PI / 180.0;
            var forward = new Vector3((float)-System.Math.Sin(h), (float)System.Math.Cos(h), 0f);
            var right = new Vector3((float)System.Math.Cos(h), (float)System.Math.Sin(h), 0f);
            return Position + right * offset.X + forward * offset.Y + new Vector3(0f, 0f, offset.Z);
        }

        public Blip AddBlip()
        {
            blip?.Delete();
            blip = new Blip(this, default);
            return blip;
        }

        public void AttachTo(Entity entity, Vector3 position = default, Vector3 rotation = default)
        {
            attachedTo = entity;
            attachOffset = position;
            attachRotation = rotation;
        }

        public void Detach()
        {
            if (attachedTo == null) return;
            position = Position;
            rotation = Rotation;
            attachedTo = null;
        }
    }

    public sealed class Prop : Entity
    {
        internal Prop(Model model, Vector3 position, Vector3 rotation) : base(model, position, rotation, 1000)
        {
        }
    }

    public sealed class Vehicle : Entity
    {
        internal Vehicle(Model model, Vector3 position, float heading) : base(model, position, new Vector3(0f, 0f, heading), 1000)
        {
        }

        public float Speed { get; set; }
    }

    public sealed class Ped : Entity
    {
        internal readonly Dictionary<int, int[]> Components = new Dictionary<int, int[]>();
        internal string LastTask = "none";
        internal string Animation;
        internal int AnimationEnd;

        internal Ped(Model model, Vector3 position, float heading) : base(model, position, new Vector3(0f, 0f, heading), 200)
        {
            Weapons = new WeaponCollection();
            Task = new TaskInvoker(this);
            Style = new Style(this);
        }

        public WeaponCollection Weapons { get; }
        public TaskInvoker Task { get; }
        public Style Style { get; }
        public RelationshipGroup RelationshipGroup { get; set; }
        public bool CanBeTargetted { get; set; } = true;
        public bool AlwaysKeepTask { get; set; }
        public bool BlockPermanentEvents { get; set; }
        public Vehicle CurrentVehicle { get; private set; }

        public void SetIntoVehicle(Vehicle vehicle, VehicleSeat seat)
        {
            CurrentVehicle = vehicle;
            Position = vehicle.Position;
            LastTask = "in vehicle seat " + seat;
        }

        internal void PlayAnimation(string dict, string name, int duration)
        {
            Animation = dict + " " + name;
            AnimationEnd = Game.GameTime + duration;
            LastTask = "anim " + Animation;
        }
    }

    public sealed class Style
    {
        readonly Ped ped;

        internal Style(Ped ped)
        {
            this.ped = ped;
        }

        public void RandomizeOutfit()
        {
            for (int component = 0; component < 12; component++)
                ped.Components[component] = new[] { Host.Random.Next(0, 3), 0 };
        }
    }

    public sealed class TaskInvoker
    {
        readonly Ped ped;

        internal TaskInvoker(Ped ped)
        {
            this.ped = ped;
        }

        public void ClearAll()
        {
            ped.Animation = null;
            ped.LastTask = "none";
        }

        public void ClearAllImmediately() => ClearAll();

        /// <summary>
        /// The duration is ignored and only the task name is recorded, whereas ScriptHookVDotNet
        /// gives the ped a cower task of that length.
        /// </summary>
        public void Cower(int duration) => ped.LastTask = "Cower";

        public void PlayAnimation(string animDict, string animName) => ped.PlayAnimation(animDict, animName, Host.AnimationLength);
    }

    public sealed class Weapon
    {
        internal Weapon(WeaponHash hash)
        {
            Hash = hash;
        }

        public WeaponHash Hash { get; }

        /// <summary>
        /// Every weapon except unarmed and the pistol reports AssaultRifle here, and those two
        /// report the enum's default. ScriptHookVDotNet reads the group from the game.
        /// </summary>
        public WeaponGroup Group => Hash != WeaponHash.Unarmed && Hash != WeaponHash.Pistol ? WeaponGroup.AssaultRifle : default;
    }

    public sealed class WeaponCollection
    {
        readonly Dictionary<WeaponHash, int> ammo = new Dictionary<WeaponHash, int> { [WeaponHash.Unarmed] = 0 };

        public Weapon Current { get; private set; } = new Weapon(WeaponHash.Unarmed);

        public Weapon Give(WeaponHash weaponHash, int ammoCount, bool equipNow, bool isAmmoLoaded)
        {
            ammo[weaponHash] = ammoCount;
            if (equipNow) Select(weaponHash);
            return new Weapon(weaponHash);
        }

        public bool HasWeapon(WeaponHash weaponHash) => ammo.ContainsKey(weaponHash);

        public bool Select(WeaponHash weaponHash)
        {
            if (!HasWeapon(weaponHash)) return false;
            Current = new Weapon(weaponHash);
            return true;
        }

        public override string ToString() => string.Join(", ", ammo.Keys.Where(hash => hash != WeaponHash.Unarmed));
    }

    public sealed class Blip
    {
        readonly Entity entity;
        readonly Vector3 position;

        internal Blip(Entity entity, Vector3 position)
        {
            this.entity = entity;
            this.position = position;
            Handle = Host.NextHandle++;
            Host.Blips.Add(this);
        }

        public int Handle { get; }
        public BlipSprite Sprite { get; set; }
        public BlipColor Color { get; set; }
        public bool IsShortRange { get; set; }
        public string Name { get; set; }
        public int Alpha { get; set; } = 255;
        public float Scale { get; set; } = 1f;
        public bool IsFlashing { get; set; }
        public bool ShowRoute { get; set; }
        internal bool Exists { get; private set; } = true;
        internal bool IsShown => Exists && Alpha > 0;

        internal string Description => (Name ?? entity?.Model.ToString() ?? "blip") + " at " + (entity?.Position ?? position)
            + ", color " + Color + (ShowRoute ? ", with route" : "");

        public void Delete() => Exists = false;
    }

    public sealed class Camera
    {
        internal Camera()
        {
        }

        public bool IsActive { get; set; }
        public Vector3 Position { get; set; }

        /// <summary>
        /// Empty in this stub, so the camera never turns, unlike ScriptHookVDotNet, which aims it
        /// at the target.
        /// </summary>
        public void PointAt(Vector3 target)
        {
        }

        public void Delete() => IsActive = false;
    }

    public sealed class Player
    {
        internal Player(Ped character)
        {
            Character = character;
        }

        public Ped Character { get; }
        public int WantedLevel { get; set; }
        public int Money { get; set; }
        public bool IsDead => Character.IsDead;
    }
}
